/*
 * Holds the link status of one repair order against a dealer management system, with an optional
 * ID and status message. It round-trips through XML in one fixed element order.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class DealerManagementROLink : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "dealerManagementROLink";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string DealerManagementType = "dealerManagementType";
            public const string DealerManagementROLinkStatus = "dealerManagementROLinkStatus";
            public const string LinkStatusMessage = "linkStatusMessage";
        }

        #region Properties

        /// <summary>
        /// ID and LinkStatusMessage are the only optional elements; the rest go through the
        /// required helpers.
        /// </summary>
        public long? ID { get; set; }
        public long RepairOrderID { get; set; }
        public DealerManagementType DealerManagementType { get; set; }
        public DealerManagementROLinkStatus ROLinkStatus { get; set; }
        public string LinkStatusMessage { get; set; }

        #endregion

        #region XmlConvertableBase implementation

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// versionNumber is unused. Both enums are read as bytes and cast, so their numeric values,
        /// not their names, form the wire format. An out-of-range byte still yields an enum value
        /// without error.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            DealerManagementType = (DealerManagementType)xmlReader.ReadRequiredElementAsByte(XmlTag.DealerManagementType);
            ROLinkStatus = (DealerManagementROLinkStatus)xmlReader.ReadRequiredElementAsByte(XmlTag.DealerManagementROLinkStatus);
            LinkStatusMessage = xmlReader.ReadOptionalElement(XmlTag.LinkStatusMessage);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            // Enums go out as their byte value; for example, a type with underlying value 3 is
            // written as 3. That is what the byte reader in ReadXml expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, (byte)DealerManagementType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementROLinkStatus, (byte)ROLinkStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinkStatusMessage, LinkStatusMessage);
        }

        #endregion
    }
}
