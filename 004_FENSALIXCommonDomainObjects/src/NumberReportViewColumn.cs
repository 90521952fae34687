/*
 * A report column for numbers that adds a decimal place count and choices for how zero and
 * negative values are shown. ReadXml and WriteXml first handle the base column's elements and then
 * these three required elements in the same order, so each writer call has a matching reader call.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class NumberReportViewColumn : ReportViewColumnBase
    {
        #region Public Properties

        /// <summary>
        /// Stored as short and read back with the Int16 reader, so values must fit -32768 to 32767.
        /// </summary>
        public short DecimalPlacesCount { get; set; }
        public ReportViewColumnZeroDisplayType ZeroDisplayType { get; set; }
        public ReportViewColumnNegativeDisplayType NegativeDisplayType { get; set; }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            DecimalPlacesCount = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.DecimalPlacesCount);
            ZeroDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnZeroDisplayType>(xmlReader, XmlTag.ZeroDisplayType);
            NegativeDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnNegativeDisplayType>(xmlReader, XmlTag.NegativeDisplayType);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DecimalPlacesCount, DecimalPlacesCount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ZeroDisplayType, ZeroDisplayType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NegativeDisplayType, NegativeDisplayType);
        }
        
        #endregion

        #region XmlTag Class

        /// <summary>
        /// Hides the base's XmlTag through new, so the unqualified names in this class refer to
        /// this column's tags.
        /// </summary>
        new protected static class XmlTag
        {
            public const string Root = "numberReportViewColumn";

            public const string DecimalPlacesCount = "decimalPlacesCount";
            public const string ZeroDisplayType = "zeroDisplayType";
            public const string NegativeDisplayType = "negativeDisplayType";
        }

        #endregion
    }
}
