using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The class for holding the ContactAccountingID
    /// </summary>
    public sealed class ContactAccountingID : XmlVersionConvertableBase
    {
        /// <summary>
        /// AccountingGroupID
        /// </summary>
        public int AccountingGroupID { get; set; }

        /// <summary>
        /// AccountingGroupName
        /// </summary>
        public string AccountingGroupName { get; set; }

        /// <summary>
        /// AccountingPackageID
        /// </summary>
        public int AccountingPackageID { get; set; }

        /// <summary>
        /// ExternalIdentifier
        /// </summary>
        public string ExternalIdentifier { get; set; }

        #region IXmlVersionConvertable Members

        /// <summary>
        /// This is the root tag to write out when writing the full xml.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// This will read only the item from the XmlReader.
        /// Note: The XmlReader passed in should be located at an opening element tag.
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Order and requiredness must match WriteXml; only externalIdentifier may be missing.
            AccountingGroupID = xmlReader.ReadRequiredElementAsInt32(XmlTag.AccountingGroupID);
            AccountingGroupName = xmlReader.ReadRequiredElement(XmlTag.AccountingGroupName);
            AccountingPackageID = xmlReader.ReadRequiredElementAsInt32(XmlTag.AccountingPackageID);
            ExternalIdentifier = xmlReader.ReadOptionalElement(XmlTag.ExternalIdentifier);
        }

        /// <summary>
        /// This will write only the item to the XmlWriter.
        /// Note: The root of the xml written should not come from here.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.AccountingGroupID, AccountingGroupID);
            xmlWriter.WriteRequiredElement(XmlTag.AccountingGroupName, AccountingGroupName);
            xmlWriter.WriteRequiredElement(XmlTag.AccountingPackageID, AccountingPackageID);
            // A null identifier is omitted and reads back as the optional element's missing value.
            xmlWriter.WriteOptionalElement(XmlTag.ExternalIdentifier, ExternalIdentifier);
        }

        #endregion

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "contactAccountingID";
            public const string AccountingGroupID = "accountingGroupID";
            public const string AccountingGroupName = "accountingGroupName";
            public const string AccountingPackageID = "accountingPackageID";
            public const string ExternalIdentifier = "externalIdentifier";
        }
    }
}
