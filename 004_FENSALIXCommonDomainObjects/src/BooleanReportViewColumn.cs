/*
 * A report column for boolean data that adds optional texts to show for true and false values.
 * ReadXml and WriteXml handle the base column's elements first and then these two optional
 * elements, in the same order on both sides.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class BooleanReportViewColumn : ReportViewColumnBase
    {
        #region Public Properties

        public string TrueDisplayValue { get; set; }
        public string FalseDisplayValue { get; set; }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            TrueDisplayValue = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TrueDisplayValue);
            FalseDisplayValue = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FalseDisplayValue);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TrueDisplayValue, TrueDisplayValue);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FalseDisplayValue, FalseDisplayValue);
        }

        #endregion

        #region XmlTag Class

        /// <summary>
        /// Declared with new, so inside this class XmlTag means these names. The static XmlRootTag
        /// lets ReportViewColumnFactory match the element name without an instance.
        /// </summary>
        new protected static class XmlTag
        {
            public const string Root = "booleanReportViewColumn";

            public const string TrueDisplayValue = "trueDisplayValue";
            public const string FalseDisplayValue = "falseDisplayValue";
        }

        #endregion
    }
}
