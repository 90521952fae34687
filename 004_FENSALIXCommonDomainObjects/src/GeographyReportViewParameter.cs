using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// ReportViewParameter type for Geography Searching Criteria
    /// </summary>
    public sealed class GeographyReportViewParameter : ReportViewParameterBase
    {
        #region Construction

        /// <summary>
        /// Default / empty constructor
        /// </summary>
        public GeographyReportViewParameter()
        {
        }

        /// <summary>
        /// ReportViewParameter for Geography (byte repairFacilitySelection constructor)
        /// </summary>
        public GeographyReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.Geography, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        /// <summary>
        /// ReportViewParameter for Geography (repairFacilitySelection constructor)
        /// </summary>
        public GeographyReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, int? repairFacilityID, long? repairFacilityGroupID)
            : base(id, reportID, ReportParameterType.Geography, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            RepairFacilityID = repairFacilityID;
            RepairFacilityGroupID = repairFacilityGroupID;
        }

        #endregion Construction

        #region Public Properties
        /// <summary>
        /// Returns all value for base class's abstract property Value
        /// </summary>
        public override string Value
        {
            // The setter splits this text on SeperatorArray and expects exactly two parts,
            // facility first. For example, facility 5 alone gives "5|", group 12 alone gives
            // "|12", and neither gives "|".
            get { return string.Format("{0}{1}{2}", RepairFacilityID, "|", RepairFacilityGroupID); }
            protected set 
            {
                // A null value clears both IDs, which WriteReportXml reports as all locations.
                if (value == null)
                {
                    RepairFacilityID = null;
                    RepairFacilityGroupID = null;
                    return;
                }

                string[] values = value.Split(SeperatorArray);
                // An empty string splits into one part, so it fails this assertion instead of
                // clearing the IDs.
                Asserter.Assert(values.Length == 2, "Invalid value passed to GeographyParameter: " + value);
                
                RepairFacilityID = TextConverter.ToNullableInt32(values[0]);

                // The group part goes through the 32-bit converter and is then widened to long.
                // ReadXml reads the group as Int64.
                int? tempRepairFacilityGroupID = TextConverter.ToNullableInt32(values[1]);

                RepairFacilityGroupID = (!tempRepairFacilityGroupID.HasValue) ? (long?)null : tempRepairFacilityGroupID.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Returns a repair facility ID
        /// </summary>
        public int? RepairFacilityID
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a repair facility group ID
        /// </summary>
        public long? RepairFacilityGroupID
        {
            get;
            set;
        }
        #endregion Public Properties

        #region Utility
        /// <summary>
        /// Xml Root tag used when saving to a saved criteria FormXmlString
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// String used to match Xml element node that signals the start of a report view parameter
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        /// <summary>
        /// Read xml contents from xml reader at version level provided and set this object's values
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // These must be read in the same order that WriteXml writes them, after the base
            // fields. An element that is absent leaves its ID null.
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityGroupID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairFacilityGroupID);
        }

        /// <summary>
        /// Write xml contents to xml writer at version level provided
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityGroupID, RepairFacilityGroupID);
        }

        /// <summary>
        /// Write xml expected by the Business objects to xml writer provided. Writer is pointing at root file node already.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="valueProvider"></param>
        public override void WriteReportXml(System.Xml.XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            // With neither ID set, the parameter means every location.
            if (!RepairFacilityGroupID.HasValue && !RepairFacilityID.HasValue)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, "displayName", "Locations");
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ValueName, "All");
            }
            else
            {
                // When both IDs are set, the facility takes precedence and the group is ignored.
                XmlUtility.WriteRequiredElement(xmlWriter, "displayName", RepairFacilityID.HasValue ? "Location" : "Reporting Group");

                string valueName = ((RepairFacilityID.HasValue) ? valueProvider.GetRepairFacilityName(RepairFacilityID.Value) : valueProvider.GetRepairFacilityGroupName(RepairFacilityGroupID.Value));
                // A lookup that returns null still writes a value element, using text that asks
                // the user to edit the template.
                if(valueName == null)
                    valueName = "REPORTING GROUP DELETED (please edit your saved report template)";

                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ValueName, valueName);
            }
        }

        private static class XmlTag
        {
            /// <summary>
            /// Saved templates hold these element names, so renaming one stops existing templates
            /// from reading back.
            /// </summary>
            public const string Root = "geographyReportViewParameter";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityGroupID = "repairFacilityGroupID";
            public const string ValueName = "valueName";
        }

        #endregion
    }
}
