using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Link column with an optional length limit.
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

        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            // A missing element leaves MaxTextLength null, which means no limit.
            MaxTextLength = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MaxTextLength);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MaxTextLength, MaxTextLength);
        }

        #endregion

        #region XmlTag Class

        /// <summary>
        /// TextDisplayType is declared but used by no member of this class.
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
