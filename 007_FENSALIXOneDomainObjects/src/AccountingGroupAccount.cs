/*
 * Serializes an account mapping for an accounting group: an Account plus optional sales and
 * cost-of-goods item and account names. ReadXml and WriteXml walk the elements in the same fixed
 * sequence: first the nested account, then the two sales names, then the two cogs names. The
 * reader moves forward through the stream, so it only finds each element if the writer put it in
 * that slot.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    public class AccountingGroupAccount : XmlVersionConvertableBase
    {
        /// <summary>
        /// ReadXml fills this through AccountXmlUtility with the caller's version, but WriteXml
        /// calls Account.WriteFullXml, so Account must be set before WriteXml or the call throws
        /// NullReferenceException.
        /// </summary>
        public Account Account { get; set; }

        #region XmlTags

        private static class XmlTag
        {
            public const string Root = "accountingGroupAccount";

            public const string SalesItemName = "salesItemName";
            public const string SalesAccountName = "salesAccountName";

            public const string CogsItemName = "cogsItemName";
            public const string CogsAccountName = "cogsAccountName";
        }

        #endregion

        #region XmlData Properties

        public string SalesItemName { get; set; }
        public string SalesAccountName { get; set; }
        public string CogsItemName { get; set; }
        public string CogsAccountName { get; set; }

        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            Account = AccountXmlUtility.Read(xmlReader, versionNumber);
            
            SalesItemName = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SalesItemName);
            SalesAccountName = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SalesAccountName);

            CogsItemName = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CogsItemName);
            CogsAccountName = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CogsAccountName);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber) 
        {
            Account.WriteFullXml(xmlWriter, versionNumber);

            // These writes pair with the ReadOptionalElement calls in ReadXml, and the version
            // number is not consulted for these names, so every client version gets the same four
            // elements.
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SalesItemName, SalesItemName);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SalesAccountName, SalesAccountName);

            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CogsItemName, CogsItemName);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CogsAccountName, CogsAccountName);
        }

        #endregion
    }
}
