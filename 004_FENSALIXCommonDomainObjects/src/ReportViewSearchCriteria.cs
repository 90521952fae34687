using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Search criteria for report views, carried as XML under the reportViewSearchCriteria root.
    /// WriteXml emits only categoryID, while ReadXml also picks up the obsolete name element.
    /// </summary>
    public class ReportViewSearchCriteria : XmlConvertableBase
    {
        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Obsolete]
        public string Name { get; set; }
        /// <summary>
        ///     Gets or sets the category ID.
        /// </summary>
        /// <value>The category ID.</value>
        public int? CategoryID { get; set; }
        /// <summary>
        ///     Gets the XML tag root.
        /// </summary>
        /// <value>The XML tag root.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        /// <summary>
        ///     Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The reader only moves forward, so name is looked for before categoryID. This order
            // must match the element order in the incoming XML.
            Name = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Name);
            CategoryID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CategoryID);
        }
        /// <summary>
        ///     Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CategoryID, CategoryID);
        }
        private static class XmlTag
        {
            public const string Root = "reportViewSearchCriteria";
            public const string Name = "name";
            public const string CategoryID = "categoryID";
        }
    }
}
