/*
 * A report column kind with no settings beyond the base column's; it only supplies its own root
 * tag so the factory can create it.
 */
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class UnboundReportViewColumn : ReportViewColumnBase
    {
        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        #endregion

        #region XmlTag Class

        new protected static class XmlTag
        {
            public const string Root = "unboundReportViewColumn";
        }

        #endregion
    }
}
