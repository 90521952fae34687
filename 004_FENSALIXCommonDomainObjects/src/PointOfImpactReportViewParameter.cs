/*
 * Report parameter holding an optional point-of-impact enum, shown as All in report output when
 * unset. Value returns null when nothing is set and otherwise the enum name, and the setter parses
 * a non-null name with Enum.Parse. Saved XML reads and writes the enum by name as an optional
 * element without going through Value, while WriteReportXml writes the enum's description or the
 * literal All. PointOfImpact has a public setter, so it can also be changed outside the
 * constructors and XML reading.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class PointOfImpactReportViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            // ReSharper disable MemberHidesStaticFromOuterClass
            public const string Root = "pointOfImpactReportViewParameter";
            public const string PointOfImpact = "pointOfImpact";
            // ReSharper restore MemberHidesStaticFromOuterClass
        }

        public PointOfImpact? PointOfImpact { get; set; }

        public override string Value
        {
            get
            {
                if (PointOfImpact == null)
                {
                    // Null rather than an empty string is returned when unset, keeping unset
                    // distinct from any enum name.
                    return null;
                }
                return string.Format("{0}", PointOfImpact);
            }
            protected set
            {
                // A null value leaves PointOfImpact as it was, so the string constructor given
                // null keeps the default of null.
                if (value != null)
                {
                    // Enum.Parse with this overload is case-sensitive, accepts an enum name or
                    // numeric text, and throws ArgumentException for text matching neither.
                    PointOfImpact = (PointOfImpact)Enum.Parse(typeof(PointOfImpact), value);
                }
            }
        }

        public PointOfImpactReportViewParameter()
        { }

        public PointOfImpactReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.PointOfImpact, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        public PointOfImpactReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, PointOfImpact? pointOfImpact)
            : base(id, reportID, ReportParameterType.PointOfImpact, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            PointOfImpact = pointOfImpact;
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // Reading by enum name matches the text form the Value getter produces.
            PointOfImpact = xmlReader.ReadOptionalElementAsEnumName<PointOfImpact>(XmlTag.PointOfImpact);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteOptionalElement(XmlTag.PointOfImpact, PointOfImpact);
        }

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.PointOfImpact, PointOfImpact == null ? "All" : PointOfImpact.Value.GetDescription());
        }
    }
}
