using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A report column for dates whose two display choices, date and time, together decide the
    /// column's DataFormat string. Each setter stores its choice and rebuilds DataFormat from the
    /// format specifiers EnumUtility gives for both current values, joined by a space. Reading XML
    /// sets the date choice and then the time choice, so DataFormat ends up reflecting both values
    /// read.
    /// </summary>
    public class DateReportViewColumn : ReportViewColumnBase
    {
        #region Private Fields

        private ReportViewColumnDateDisplayType _dateDisplayType;        
        private ReportViewColumnTimeDisplayType _timeDisplayType;

        #endregion

        #region Constructors

        public DateReportViewColumn()
        {
            // The field is set directly, before the DateDisplayType property, so the single
            // DataFormat build in the constructor already uses DoNotDisplay for the time part.
            _timeDisplayType = ReportViewColumnTimeDisplayType.DoNotDisplay;
            DateDisplayType = ReportViewColumnDateDisplayType.MonthDayYear;
        }

        #endregion

        #region Public Properties

        public ReportViewColumnDateDisplayType DateDisplayType
        {
            get
            {
                return _dateDisplayType;
            }
            set
            {
                _dateDisplayType = value;
                // Uses the stored time field, so the result depends on whatever time choice was
                // set earlier.
                DataFormat = EnumUtility.GetFormatSpecifier(_dateDisplayType) + " " + EnumUtility.GetFormatSpecifier(_timeDisplayType);
            }
        }

        public ReportViewColumnTimeDisplayType TimeDisplayType
        {
            get
            {
                return _timeDisplayType;
            }
            set
            {
                _timeDisplayType = value;
                DataFormat = EnumUtility.GetFormatSpecifier(_dateDisplayType) + " " + EnumUtility.GetFormatSpecifier(_timeDisplayType);
            }
        }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            DateDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnDateDisplayType>(xmlReader, XmlTag.DateDisplayType);
            TimeDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnTimeDisplayType>(xmlReader, XmlTag.TimeDisplayType);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            // Both enums are written as required elements after the base's elements, matching the
            // order ReadXml reads them.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DateDisplayType, DateDisplayType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TimeDisplayType, TimeDisplayType);
        }

        #endregion

        #region XmlTag Class

        new protected static class XmlTag
        {
            public const string Root = "dateReportViewColumn";

            public const string DateDisplayType = "dateDisplayType";
            public const string TimeDisplayType = "timeDisplayType";
        }

        #endregion
    }
}
