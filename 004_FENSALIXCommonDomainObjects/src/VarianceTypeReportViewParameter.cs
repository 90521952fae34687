/*
 * Report parameter for an optional VarianceType, where null means no variance type was chosen;
 * report output shows null as "All". The value string is the enum member name, parsed with
 * Enum.Parse and produced by formatting the enum. Persisted XML holds it as an optional element
 * that is read back by name. The static XmlRootTag lets ReportViewParameterFactory match its XML
 * element.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VarianceTypeReportViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public static string Root = "varianceTypeReportViewParameter";
            public static string Variance = "varianceType";
        }

        public VarianceType? Variance { get; set; }

        public override string Value
        {
            protected set
            {
                // A null value is ignored, so Variance keeps what it had rather than being
                // cleared. Other text must name a VarianceType member or be a number, or
                // Enum.Parse throws ArgumentException.
                if(value != null)
                    Variance = (VarianceType) Enum.Parse(typeof (VarianceType), value);
            }
            // Returns null, not an empty string, when unset, so the value passes back through the
            // setter above unchanged.
            get { return Variance == null ? null : string.Format("{0}", Variance); }
        }

        public VarianceTypeReportViewParameter()
        {
        }

        public VarianceTypeReportViewParameter(int? id, int reportID, string displayName,
            Int16 displayIndex, bool isEditable,
            bool isExpanded, bool isValueNotSet, string value) :
                base(id, reportID, ReportParameterType.VarianceType, displayName,
                     displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        public VarianceTypeReportViewParameter(int? id, int reportID, string displayName,
            Int16 displayIndex, bool isEditable,
            bool isExpanded, bool isValueNotSet, VarianceType? variance) :
                base(id, reportID, ReportParameterType.VarianceType, displayName,
                     displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Variance = variance;
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

#pragma warning disable 612,618
        public override void ReadXml(XmlReader xmlReader, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            Variance = xmlReader.ReadOptionalElementAsEnumName<VarianceType>(XmlTag.Variance);
        }

        public override void WriteXml(XmlWriter xmlWriter, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            // The cast boxes the nullable, so an unset Variance becomes a null Enum.
            xmlWriter.WriteOptionalElement(XmlTag.Variance, (Enum) Variance);
        }
#pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            // Uses the member's description text rather than its name.
            xmlWriter.WriteRequiredElement(XmlTag.Variance,
                                           Variance == null ? "All" : Variance.Value.GetDescription());
        }
    }
}
