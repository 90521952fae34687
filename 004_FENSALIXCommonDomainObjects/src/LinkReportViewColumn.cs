using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Link column. It adds no elements of its own to XML, so MaxTextLength is not saved or
    /// restored here.
    /// </summary>
    public class LinkReportViewColumn : ReportViewColumnBase
    {
        #region Public Properties

        /// <summary>
        /// Null indicates no limit
        /// </summary>
        public short? MaxTextLength { get; set; }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        #endregion

        #region XmlTag Class

        /// <summary>
        /// MaxTextLength and TextDisplayType are declared but used by no member of this class.
        /// </summary>
        new protected static class XmlTag
        {
            public const string Root = "linkReportViewColumn";
            public const string MaxTextLength = "maxTextLength";
            public const string TextDisplayType = "textDisplayType";
        }

        #endregion
    }
}
