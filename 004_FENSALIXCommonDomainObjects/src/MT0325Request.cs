/*
 * Carries a lead ID and an auto-adjust flag as an XML request, and exposes both as read-only once
 * the object is built. ReadXml expects leadID, then an optional repairFacilityID, then
 * isAutoAdjusted; WriteXml emits only leadID and isAutoAdjusted.
 */
#region

using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public class MT0325Request: XmlConvertableBase
    {
        #region private member data

        private long _leadID;
        private bool _isAutoAdjusted;
        #endregion

        // needs to be public for serialization
        public MT0325Request()
        {
        }

        /// <summary>
        /// The repairOrderID argument is stored as LeadID.
        /// </summary>
        public MT0325Request(long repairOrderID, bool isAutoAdjusted)
        {
            _leadID = repairOrderID;
            _isAutoAdjusted = isAutoAdjusted;
        }

        #region public properties

        public long LeadID
        {
            get { return _leadID; }
        }

        public bool IsAutoAdjusted
        {
            get { return _isAutoAdjusted; }
        }

        #endregion

        #region protected properties

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion
        // needs to be public for serialization with IXmlSerializable
        public override void ReadXml(XmlReader xmlReader)
        {
            _leadID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LeadID);
            // Reads the optional repairFacilityID so the reader moves past it when it is present;
            // the value is discarded and WriteXml never writes it.
            XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _isAutoAdjusted = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAutoAdjusted);
        }
        // needs to be public for serialization with IXmlSerializable
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LeadID, _leadID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAutoAdjusted, _isAutoAdjusted);
        }
        #region XmlTag Class

        private static class XmlTag
        {
            public const string Root = "mt0325Request";
            public const string LeadID = "leadID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string IsAutoAdjusted = "isAutoAdjusted";
        }
        #endregion
    }
}
