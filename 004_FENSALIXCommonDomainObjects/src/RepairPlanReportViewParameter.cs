/*
 * Models a report parameter that selects one repair plan by a nullable ID and a name, and moves
 * that selection between three forms: an "ID|name" string through Value, persisted XML through
 * WriteXml and ReadXml, and report XML through WriteReportXml. Both non-default constructors pass
 * the shared fields to ReportViewParameterBase. The string constructor then sends its value
 * through the Value setter, while the typed one assigns the two fields directly.
 * ReportViewParameterFactory uses the parameterless constructor and the static XmlRootTag to
 * create an instance by reflection and match it to its XML element.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairPlanReportViewParameter : ReportViewParameterBase
    {
        public RepairPlanReportViewParameter()
        {
        }

        public RepairPlanReportViewParameter(int? id, int reportID,
            string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
            base(id, reportID, ReportParameterType.RepairPlan, displayName, displayIndex, isEditable, isExpanded,
                 isValueNotSet)
        {
            Value = value;
        }

        public RepairPlanReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet,
            string repairPlanName, int? repairPlanID) :
            base(id, reportID, ReportParameterType.RepairPlan, displayName, displayIndex, isEditable, isExpanded,
                 isValueNotSet)
        {
            RepairPlanName = repairPlanName;
            RepairPlanID = repairPlanID;
        }

        public string RepairPlanName { get; protected set; }

        public int? RepairPlanID { get; protected set; }

        public int? NotSetAdjustedValue
        {
            // -1 marks "not set" only when IsValueNotSet is true; otherwise the ID is returned as
            // it is, and it can still be null.
            get { return IsValueNotSet ? -1 : RepairPlanID; }
        }

        public override string Value
        {
            protected set
            {
                // A null value clears both fields, so the getter then returns just "|".
                if (value == null)
                {
                    RepairPlanID = null;
                    RepairPlanName = null;
                    return;
                }
                // The value must split into exactly two parts: the ID text first, turned into int?
                // by ToNullableInt32, then the name, kept as it is.
                string[] parts = value.Split(SeperatorArray);
                Asserter.Assert(parts.Length == 2, "Invalid value passed to RepairPlanParameter: " + value);
                RepairPlanID = parts[0].ToNullableInt32();
                RepairPlanName = parts[1];
            }
            // ID 12 with name "Engine" gives "12|Engine"; a null ID gives "|Engine".
            get { return string.Format("{0}{1}{2}", RepairPlanID, "|", RepairPlanName); }
        }

        private static class XmlTag
        {
            public static string Root = "repairPlanReportViewParameter";
            public static string RepairPlanName = "repairPlanName";
            public static string RepairPlanID = "repairPlanID";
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
        public override void ReadXml(System.Xml.XmlReader xmlReader, [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // The elements are read after the base fields and in the same order WriteXml writes
            // them, ID before name.
            RepairPlanID = xmlReader.ReadOptionalElementAsInt32(XmlTag.RepairPlanID);
            RepairPlanName = xmlReader.ReadOptionalElement(XmlTag.RepairPlanName);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            xmlWriter.WriteOptionalElement(XmlTag.RepairPlanID, RepairPlanID);
            xmlWriter.WriteOptionalElement(XmlTag.RepairPlanName, RepairPlanName);
        }
#pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            // A null name is shown as "All" in report output.
            xmlWriter.WriteRequiredElement(XmlTag.RepairPlanName, RepairPlanName ?? "All");
        }
    }
}
