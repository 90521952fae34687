/*
 * A report column for text that adds an optional maximum length and a required text display
 * choice. Both XML methods handle the base column's elements first, then MaxTextLength before
 * TextDisplayType, in the same order on each side.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class TextReportViewColumn : ReportViewColumnBase
    {
        #region Public Properties

        /// <summary>
        /// Null indicates no limit
        /// </summary>
        public short? MaxTextLength { get; set; }

        public ReportViewColumnTextDisplayType TextDisplayType { get; set; }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            // Optional element, paired with WriteOptionalElement in WriteXml; the TextDisplayType
            // element after it is required.
            MaxTextLength = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MaxTextLength);
            TextDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnTextDisplayType>(xmlReader, XmlTag.TextDisplayType);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MaxTextLength, MaxTextLength);            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TextDisplayType, TextDisplayType);
        }

        #endregion

        #region XmlTag Class

        /// <summary>
        /// Hides the base's XmlTag through new; Root is the value ReportViewColumnFactory compares
        /// element names with.
        /// </summary>
        new protected static class XmlTag
        {
            public const string Root = "textReportViewColumn";
            /// <summary>
            /// Shares its literal with the link column's tag.
            /// </summary>
            public const string MaxTextLength = "maxTextLength";
            public const string TextDisplayType = "textDisplayType";
        }

        #endregion
    }
}
