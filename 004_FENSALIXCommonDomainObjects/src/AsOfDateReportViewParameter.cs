/*
 * Holds an as-of date for a report view as an AsOfDateType plus a RawDate. For every type but
 * Custom, the date is not kept from input: it is recomputed from AsOfDateFactory when the
 * type-only constructor, the Value setter or ReadXml sets the type. Only Custom therefore carries
 * a chosen date. Date shifts RawDate by DateRangeUtility.TimeZoneAllowance unless UseRawDateTime
 * is set. That switch lives only in the saved XML, not in the Value string. The report fragment
 * always writes RawDate, including dates computed for non-custom types.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class stores information for an as of date report view parameter.
    /// </summary>
    public sealed class AsOfDateReportViewParameter
        : ReportViewParameterBase, IDateTimeWithAllowanceParameter
    {
        private static class XmlTag
        {
            public const string Root = "asOfDateReportViewParameter";
            public const string UseRawDateTime = "useRawDateTime";
            public const string AsOfDateType = "asOfDateType";
            public const string Date = "date";
        }

        public AsOfDateReportViewParameter() : 
            base()
        {
        }

        public AsOfDateReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.AsOfDate, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            this.Value = value;
        }

        public AsOfDateReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet, 
            AsOfDateType asOfDateType
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.AsOfDate, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // Custom needs an explicit date, which only the next constructor accepts; this one
            // instead fills RawDate from the factory for the given type.
            Asserter.Assert
            (
                asOfDateType != AsOfDateType.Custom, 
                "Must provide date when using a custom date range");

            this.AsOfDateType = asOfDateType;
            this.RawDate = AsOfDateFactory.Create(this.AsOfDateType);
        }

        public AsOfDateReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet, 
            AsOfDateType asOfDateType, 
            DateTime date
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.AsOfDate, 
                displayName,
                displayIndex, 
                isEditable,
                isExpanded,
                isValueNotSet)
        {
            // This is the reverse rule: a supplied date is allowed only with Custom, because other
            // types take their date from the factory.
            Asserter.Assert
            (
                asOfDateType == AsOfDateType.Custom, 
                "Cannot provide date when not using a custom date range");

            this.AsOfDateType = asOfDateType;
            this.RawDate = date;
        }

        /// <summary>
        /// The will ignore the time zone allownace and return the
        /// raw value of the date that was provided.
        /// </summary>
        /// <remarks>
        /// This preserves where we were when making it possible to
        /// open this parameter when not in the time zone in which it was created.
        /// </remarks>
        public bool UseRawDateTime
        {
            get;
            set;
        }

        public AsOfDateType AsOfDateType
        {
            get;
            private set;
        }

        /// <summary>
        /// This date won't be equal to the raw date value because
        /// it will be adjusted with the time zone allownace.
        /// </summary>
        public DateTime Date
        {
            get
            {
                // When UseRawDateTime is set the stored value is returned untouched, so the same
                // wall-clock value is seen wherever the parameter is opened.
                var date = this.RawDate;
                if (this.UseRawDateTime)
                {
                    return date;
                }

                // TimeZoneAllowance is subtracted, so Date is earlier than RawDate. For example,
                // if the allowance were one hour, a RawDate of 10:00 would give a Date of 09:00.
                return date.Subtract(DateRangeUtility.TimeZoneAllowance);
            }
        }

        /// <summary>
        /// This returns the raw date value that was provided by the user.
        /// </summary>
        public DateTime RawDate
        {
            get;
            private set;
        }

        public override string Value
        {
            get
            {
                // Only Custom adds the date as a second part; other types write just the enum
                // number, since their date is rebuilt on reading. The date uses DateTime's default
                // string form, which the setter reads back with DateTime.Parse, both under the
                // current culture.
                if (this.AsOfDateType == AsOfDateType.Custom)
                {
                    return string.Format
                    (
                        "{0}{1}{2}",
                        (int)this.AsOfDateType,
                        ReportViewParameterBase.ValueSeperator,
                        this.RawDate);
                }
                
                return string.Format(
                    "{0}",
                    (int)this.AsOfDateType);
            }

            protected set
            {
                if (value == null)
                {
                    // A null string falls back to Today with its factory date.
                    this.AsOfDateType = AsOfDateType.Today;
                    this.RawDate = AsOfDateFactory.Create(this.AsOfDateType);

                    return;
                }

                var values = value.Split(ReportViewParameterBase.SeperatorArray);
                // The first part is the enum number and is cast before the part count is checked;
                // if the conversion yields null, the explicit cast from int? throws.
                this.AsOfDateType = (AsOfDateType)TextConverter.ToNullableInt32(values[0]);
                if (this.AsOfDateType == AsOfDateType.Custom)
                {
                    // A Custom type requires exactly two parts, the second being the date text.
                    Asserter.Assert(values.Length == 2, "Invalid value passed to AsOfDateParameter: " + value);
                    this.RawDate = DateTime.Parse(values[1]);

                    return;
                }

                // For non-custom types RawDate is recomputed from the factory, as in the
                // constructor taking only a type.
                Asserter.Assert(values.Length == 1, "Invalid value passed to AsOfDateParameter: " + value);
                this.RawDate = AsOfDateFactory.Create(this.AsOfDateType);
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlRootTag;
            }
        }

        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <remarks>
        /// Reads the raw date
        /// 
        /// Because of the time zone allowance which is SQL Server specific/not a real concern for our
        /// customers. We don't need to adjust the date/time anywhere but within the data access code.
        /// </remarks>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {            
            base.ReadXml(xmlReader, versionNumber);
            // An absent useRawDateTime element reads as false, which matches WriteXml writing the
            // element only when it is true.
            this.UseRawDateTime = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseRawDateTime) ?? false;
            // The type is read before anything else that follows, because it decides whether a
            // date element is read or the date is computed from the factory.
            this.AsOfDateType = (AsOfDateType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AsOfDateType);
            if (this.AsOfDateType == AsOfDateType.Custom)
            {
                this.RawDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
            }
            else
            {
                this.RawDate = AsOfDateFactory.Create(this.AsOfDateType);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {            
            base.WriteXml(xmlWriter, versionNumber);
            // Only a true value is written, so XML for the default case carries no element.
            if (this.UseRawDateTime)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UseRawDateTime, true);
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AsOfDateType, (int)this.AsOfDateType);
            if (this.AsOfDateType == AsOfDateType.Custom)
            {
                // Unspecified mode writes the date without time zone conversion, so it reads back
                // as the same RawDate value.
                XmlUtility.WriteRequiredElement(
                    xmlWriter, 
                    XmlTag.Date, 
                    this.RawDate,
                    XmlDateTimeSerializationMode.Unspecified);
            }
        }

        public override void WriteReportXml 
        (
            XmlWriter xmlWriter, 
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            // The report shows the type's description text rather than its number, followed by
            // RawDate even when that date came from the factory.
            XmlUtility.WriteRequiredElement(xmlWriter, "asOfDateType", EnumUtility.GetDescription(this.AsOfDateType));

            // Assumes force utc is false
            XmlUtility.WriteRequiredElement(xmlWriter, "date", this.RawDate, XmlDateTimeSerializationMode.Unspecified);
        }
    }
}
