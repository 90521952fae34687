/*
 * Report parameter that selects one vehicle make by a code and a name, both strings. The pair
 * moves as a "code|name" value string, as two optional XML elements written and read in the same
 * order after the base fields, and as the name alone in report output, where null shows as "All".
 * The value string puts the code first, while the typed constructor takes the name first.
 * ReportViewParameterFactory recognises the persisted element through the static XmlRootTag.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VehicleMakeReportViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public static string Root = "vehicleMakeReportViewParameter";
            public static string VehicleMakeName = "vehicleMakeName";
            public static string VehicleMakeCode = "vehicleMakeCode";
        }

        public string VehicleMakeName { get; private set; }

        public string VehicleMakeCode { get; private set; }

        public string NotSetAdjustedValue
        {
            // Returns the base's NotSetStringIdentifier in place of the code when IsValueNotSet is
            // true; otherwise it returns the code, which may be null.
            get { return IsValueNotSet ? NotSetStringIdentifier : VehicleMakeCode; }
        }

        public override string Value
        {
            protected set
            {
                // A null value clears both fields, and the getter then returns just "|".
                if (value == null)
                {
                    VehicleMakeCode = null;
                    VehicleMakeName = null;
                    return;
                }
                // Exactly two parts are expected, code first and then name. Neither is converted,
                // so an empty code stays an empty string rather than becoming null.
                string[] parts = value.Split(SeperatorArray);
                Asserter.Assert(parts.Length == 2, "Invalid value passed to VehicleMakeParameter: " + value);
                VehicleMakeCode = parts[0];
                VehicleMakeName = parts[1];
            }
            // Code "C1" with name "Make One" gives "C1|Make One".
            get { return string.Format("{0}{1}{2}", VehicleMakeCode, "|", VehicleMakeName); }
        }

        public VehicleMakeReportViewParameter()
        {
        }

        public VehicleMakeReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
                base(id, reportID, ReportParameterType.VehicleMake, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        public VehicleMakeReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet,
            string vehicleMakeName, string vehicleMakeCode) :
                base(id, reportID, ReportParameterType.VehicleMake, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // The parameters come in the order name then code, the reverse of the value string.
            VehicleMakeName = vehicleMakeName;
            VehicleMakeCode = vehicleMakeCode;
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
            // The code is read before the name to match the order in which WriteXml writes them.
            VehicleMakeCode = xmlReader.ReadOptionalElement(XmlTag.VehicleMakeCode);
            VehicleMakeName = xmlReader.ReadOptionalElement(XmlTag.VehicleMakeName);
        }

        public override void WriteXml(XmlWriter xmlWriter, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleMakeCode, VehicleMakeCode);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleMakeName, VehicleMakeName);
        }
#pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.VehicleMakeName, VehicleMakeName ?? "All");
        }
    }
}
