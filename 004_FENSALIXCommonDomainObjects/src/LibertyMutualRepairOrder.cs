/*
 * Holds a repair order's numeric ID, order number, offline tracking Guid and cancel flag, and
 * converts them to and from XML. All four elements are required and read with typed helpers, so
 * ReadXml expects them in exactly the order WriteXml writes them.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class LibertyMutualRepairOrder : XmlConvertableBase
    {
        #region XML Stuff

        private class XmlTag
        {
            public const string XmlRoot = "libertyMutualRepairOrder";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string OfflineTrackingID = "offlineTrackingID";
            public const string IsCanceled = "isCanceled";
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Each element is read with a helper matching its property type: a 64-bit integer,
            // text, a Guid and a Boolean. The sequence must match WriteXml.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            OfflineTrackingID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.OfflineTrackingID);
            IsCanceled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCanceled);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Each property goes to the writer as a required element in ID, number, tracking ID
            // and cancel-flag order, which is the order ReadXml consumes.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineTrackingID, OfflineTrackingID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCanceled, IsCanceled);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.XmlRoot; }
        }

        #endregion

        /// <summary>
        /// Int64 rather than int, so IDs beyond the 32-bit range survive the trip through XML.
        /// </summary>
        public Int64 RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        public Guid OfflineTrackingID { get; set; }
        public Boolean IsCanceled { get; set; }
    }
}
