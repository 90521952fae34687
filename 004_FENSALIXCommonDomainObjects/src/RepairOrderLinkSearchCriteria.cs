/*
 * Extends OpportunitySearchCriteria with one required repair order ID, under its own root
 * "repairOrderLinkSearchCriteria". The ID element comes after every inherited element on both read
 * and write.
 */
using System;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class RepairOrderLinkSearchCriteria :
        OpportunitySearchCriteria
    {
        #region Properties

        public Int64 RepairOrderID { get; set; }

        #endregion Properties

        #region XML

        /// <summary>
        /// This public nested class holds only this type's tags. The base class's tags are private
        /// to it.
        /// </summary>
        public static class XmlTag
        {
            public const String Root = "repairOrderLinkSearchCriteria";
            public const String RepairOrderID = "repairOrderID";
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The inherited elements are read first, and the ID follows them, matching WriteXml.
            base.ReadXml(xmlReader);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            // The ID is written after all base elements, as ReadXml expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
        }

        #endregion XML
    }
}
