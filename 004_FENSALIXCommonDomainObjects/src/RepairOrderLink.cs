/*
 * Identifies a linked repair order by ID and optional number, and carries its owner as a nested
 * ContactSimple. In XML, the ID and number elements are followed by the owner's full XML, and
 * ReadXml consumes them in that order.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.Xml.Schema;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class RepairOrderLink :
        XmlConvertableBase
    {
        /// <summary>
        /// Owner is created here because ReadXml calls Owner.ReadFullXml on the existing instance.
        /// If Owner is set to null, later ReadXml or WriteXml calls throw.
        /// </summary>
        public RepairOrderLink()
        {
            Owner = new ContactSimple();
        }

        #region Properties

        public Int64 RepairOrderID { get; set; }

        public String RepairOrderNumber { get; set; }

        public ContactSimple Owner { get; set; }

        #endregion Properties

        #region XML

        private static class XmlTag
        {
            internal const String Root = "repairOrderLink";
            internal const String RepairOrderID = "repairOrderID";
            internal const String RepairOrderNumber = "repairOrderNumber";
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            // The owner reads its own element from the current reader position, which must follow
            // repairOrderNumber.
            Owner.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            Owner.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
