/*
 * Asks central for the estimate data of one repair order for message type 2250, listing the wanted
 * field numbers. It uses the unversioned base, so ReadXml and WriteXml take no version number. The
 * repair order ID is written first, then the numbers inside a fieldNumberList element, with item
 * passed as the tag for each entry.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request object for MT ID 2250.
    /// Retrieve estimate data from central.
    /// </summary>
    public sealed class MT2250Request : XmlConvertableBase
    {
        public MT2250Request()
        {
            // The list starts empty so ReadXml has a collection to fill, and writing does not meet
            // a null list unless a caller assigns one.
            FieldNumberList = new List<int>();
        }

        /// <summary>
        /// Repair order to be retrieved
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Specifies which fields are required.
        /// </summary>
        public List<int> FieldNumberList { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);

            CollectionXmlConverter.ReadFullXml(xmlReader, FieldNumberList, XmlTag.FieldNumberList, XmlTag.ListItem); 
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);

            CollectionXmlConverter.WriteFullXml(xmlWriter, FieldNumberList, XmlTag.FieldNumberList, XmlTag.ListItem);
        }

        private sealed class XmlTag
        {
            public const string Root = "mt2250Request";
            public const string RepairOrderID = "repairOrderID";
            public const string FieldNumberList = "fieldNumberList";
            public const string ListItem = "item";
        }

        #endregion
    }
}
