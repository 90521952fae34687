/*
 * Report parameter that holds a single boolean flag whose default is true. That default applies
 * when the value string is null or unreadable, and SetDefault applies it too. Because the class
 * implements IReportParameterDefault, ReportViewParameters.GetOrDefault calls SetDefault on a
 * newly created instance when the list holds none. The flag travels as text through Value, as a
 * required XML element through WriteXml and ReadXml, and as the same element in report output.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class TotalLossReportViewParameter : ReportViewParameterBase, IReportParameterDefault
    {
        private static class XmlTag
        {
            public static string Root = "totalLossReportViewParameter";
            public static string Flag = "flag";
        }

        /// <summary>
        /// A parameterless instance starts as false until Value, SetDefault or ReadXml assigns it.
        /// </summary>
        public bool Flag { get; private set; }

        public override string Value
        {
            protected set
            {
                if (value == null)
                {
                    // A missing value means true, not false.
                    Flag = true;
                    return;
                }
                // Exactly one part is allowed. Text that ToNullableBoolean turns into null also
                // falls back to true, while a recognised false sets false.
                string[] parts = value.Split(SeperatorArray);
                Asserter.Assert(parts.Length == 1,
                                "Invalid value passed to TotalLossParameter: " + value);
                Flag = TextConverter.ToNullableBoolean(parts[0]) ?? true;
            }
            // Returns bool's own text, "True" or "False".
            get { return string.Format("{0}", Flag); }
        }

        /// <summary>
        /// Default value includes the Flag to show only total losses.
        /// </summary>
        public void SetDefault()
        {
            Flag = true;
        }

        public TotalLossReportViewParameter()
        {
        }

        public TotalLossReportViewParameter(int? id, int reportID,
                                            string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
                                                base(id, reportID, ReportParameterType.TotalLoss, displayName, displayIndex, isEditable, isExpanded,
                                                     isValueNotSet)
        {
            Value = value;
        }

        public TotalLossReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, bool flag) :
                base(id, reportID, ReportParameterType.TotalLoss, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet)
        {
            Flag = flag;
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

#pragma warning disable 612,618
        public override void ReadXml(XmlReader xmlReader, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Uses the required-element helper, matching the required write in WriteXml.
            Flag = xmlReader.ReadRequiredElementAsBoolean(XmlTag.Flag);
        }

        public override void WriteXml(XmlWriter xmlWriter, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.Flag, Flag);
        }
#pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.Flag, Flag);
        }
    }
}
