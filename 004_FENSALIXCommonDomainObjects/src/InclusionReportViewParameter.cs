/*
 * Holds a single yes/no flag for a report view parameter of the Inclusion type. The flag comes
 * from a one-part Value string, the bool constructor or the saved XML. It is written to saved XML
 * and, beside the display name, to a report fragment. A null or unreadable Value string gives
 * true.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class stores information for a report "inclusion" view parameter.
    /// Inclusion was named like this, to match those of Arrived. 
    /// </summary>
    public sealed class InclusionReportViewParameter
        : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public const string Root = "inclusionReportViewParameter";
            public const string Flag = "flag";
        }

        public InclusionReportViewParameter() : 
            base()
        {
        }

        public InclusionReportViewParameter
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
                ReportParameterType.Inclusion, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // Goes through the Value setter, so a null string yields a flag of true.
            this.Value = value;
        }

        public InclusionReportViewParameter
        (
            Int32? id,
            int reportID,
            string displayName,
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            bool flag
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Inclusion, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            this.Flag = flag;
        }

        public bool Flag
        {
            get;
            private set;
        }

        public override string Value
        {
            get
            {
                // The Value string is just "True" or "False", with no separator.
                return string.Format(
                    "{0}",
                    this.Flag);
            }

            protected set
            {
                if (value == null)
                {
                    // With no stored string, the flag defaults to true.
                    this.Flag = true;
                    return;
                }

                var values = value.Split(ReportViewParameterBase.SeperatorArray);
                // More than one part, meaning the text contains the separator, fails this check.
                Asserter.Assert(values.Length == 1, "Invalid value passed to InclusionReportViewParameter: " + value);
                // A null conversion result falls back to true, keeping the same default as a null
                // string.
                this.Flag = TextConverter.ToNullableBoolean(values[0]) ?? true;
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
            base.ReadXml(xmlReader, versionNumber);
            // Read as a required element, with no fallback value on this path.
            this.Flag = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Flag);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {            
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Flag, this.Flag);
        }

        public override void WriteReportXml 
        (
            XmlWriter xmlWriter, 
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            // The report shows the flag as it is, after the display name.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Flag, this.Flag);
        }
    }
}
