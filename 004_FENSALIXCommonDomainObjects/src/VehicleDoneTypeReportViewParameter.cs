/*
 * Report parameter for a single, non-nullable VehicleDoneType choice. The value string is the enum
 * member name, read with Enum.Parse and written by formatting the enum. Persisted XML stores it by
 * name as a required element, and report output shows the member's description. Its static
 * XmlRootTag is what ReportViewParameterFactory matches when it recreates the parameter from XML.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.Common.DomainObjects
{
    public sealed class VehicleDoneTypeReportViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public static string Root = "vehicleDoneTypeReportViewParameter";
            public static string VehicleDoneType = "vehicleDoneType";
        }

        public override string Value
        {
            protected set
            {
                // Null and empty text are ignored and the current value is kept; on a new instance
                // that is the enum's default. Unknown names make Enum.Parse throw
                // ArgumentException.
                if (!string.IsNullOrEmpty(value))
                    VehicleDoneType = (VehicleDoneType)Enum.Parse(typeof(VehicleDoneType), value);
            }
            // There is no unset state here, so this always formats the current enum value.
            get { return string.Format("{0}", VehicleDoneType); }
        }

        public VehicleDoneType VehicleDoneType { get; set; }

        public VehicleDoneTypeReportViewParameter()
        {
        }

        public VehicleDoneTypeReportViewParameter(int? id, int reportID,
                string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
                base(id, reportID, ReportParameterType.VehicleDoneType, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet)
        {
            Value = value;
        }

        public VehicleDoneTypeReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, VehicleDoneType vehicleDoneType) :
                base(id, reportID, ReportParameterType.VehicleDoneType, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet)
        {
            VehicleDoneType = vehicleDoneType;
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
        public override void ReadXml(System.Xml.XmlReader xmlReader, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // The element is required when read, as it is when written, because the property
            // cannot hold a missing value.
            VehicleDoneType = xmlReader.ReadRequiredElementAsEnumName<VehicleDoneType>(XmlTag.VehicleDoneType);
        }

        public override void WriteXml(XmlWriter xmlWriter, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.VehicleDoneType, (Enum)VehicleDoneType);
        }
        #pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            // The report shows the description text, not the member name used in the value string
            // and in persisted XML.
            xmlWriter.WriteRequiredElement(XmlTag.VehicleDoneType, VehicleDoneType.GetDescription());
        }
    }
}
