/*
 * Holds an amount filter for a report view: an optional comparison type and an optional decimal
 * amount. The pair takes three forms. The first is a single delimited Value string, which the
 * string constructor accepts. The second is the saved XML, which ReadXml and WriteXml handle after
 * the base class has dealt with its common elements. The third is a report XML fragment, where the
 * comparison type appears as its enum description rather than its number. Both properties are
 * nullable and are set only from within the class.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class stores information for an amount report view parameter.
    /// </summary>
    public sealed class AmountReportViewParameter 
        : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public const string Root = "amountReportViewParameter";
            public const string ComparisonType = "comparisonType";
            public const string Amount = "amount";
        }

        /// <summary>
        /// Creates an instance whose ComparisonType and Amount stay null, which Value renders as
        /// the separator alone.
        /// </summary>
        public AmountReportViewParameter() : 
            base()
        {
        }

        public AmountReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Amount, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // Routes the stored string through the Value setter, which splits it into
            // ComparisonType and Amount; a null string leaves both null.
            this.Value = value;
        }

        public AmountReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            ReportComparisonType? comparisonType,
            decimal? amount
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Amount, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            this.ComparisonType = comparisonType;
            this.Amount = amount;
        }
        
        public ReportComparisonType? ComparisonType
        {
            get;
            private set;
        }

        public decimal? Amount
        {
            get;
            private set;            
        }

        public override string Value 
        {
            get
            {
                // Casting to int? writes the enum's number rather than its name, and a null part
                // formats as empty text. For example, a comparison type numbered 2 with an amount
                // of 15.5 yields "2", the separator and "15.5". With both null the result is just
                // the separator, which the setter still splits into two parts.
                return string.Format("{0}{1}{2}", (int?)this.ComparisonType, ReportViewParameterBase.ValueSeperator, this.Amount);
            }

            protected set
            {
                if (value == null)
                {
                    this.ComparisonType = null;
                    this.Amount = null;
                    return;
                }

                // Exactly two parts are expected: the comparison number first and the amount
                // second, in the order the getter writes them.
                var values = value.Split(ReportViewParameterBase.SeperatorArray);
                Asserter.Assert
                (
                    values.Length == 2, 
                    "Invalid value passed to AmountParameter: " + value);
                // The integer is cast straight to the enum, so a number with no defined member is
                // kept as it is rather than rejected.
                this.ComparisonType = (ReportComparisonType?)TextConverter.ToNullableInt32(values[0]);
                this.Amount = TextConverter.ToNullableDecimal(values[1]);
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

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {           
            // Base elements are read first, then the two optional elements, in the same order
            // WriteXml writes them.
            base.ReadXml(xmlReader, versionNumber);
            this.ComparisonType = (ReportComparisonType?)XmlUtility.ReadOptionalElementAsInt32(xmlReader, "comparisonType");
            this.Amount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, "amount");
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {            
            base.WriteXml(xmlWriter, versionNumber);
            // The saved form stores the enum as its number, the same number the Value string uses.
            XmlUtility.WriteOptionalElement(xmlWriter, "comparisonType", (int?)this.ComparisonType);
            XmlUtility.WriteOptionalElement(xmlWriter, "amount", this.Amount);
        }

        public override void WriteReportXml 
        (
            XmlWriter xmlWriter, 
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            string comparisonType = null;
            if(this.ComparisonType != null)
            {
                // The report shows the enum's description text instead of the number stored in
                // Value and in the saved XML; a null type passes null to the optional writer.
                comparisonType = EnumUtility.GetDescription(this.ComparisonType.Value);
            }

            XmlUtility.WriteOptionalElement(xmlWriter, "comparisonType", comparisonType);
            XmlUtility.WriteOptionalElement(xmlWriter, "amount", this.Amount);
        }
    }
}
