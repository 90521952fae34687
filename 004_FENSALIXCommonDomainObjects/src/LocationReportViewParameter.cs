using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// ReportViewParameter type for Location searching criteria.
    /// </summary>
    public sealed class LocationReportViewParameter : ReportViewParameterBase
    {
        #region Construction

        /// <summary>
        /// Default / empty constructor
        /// </summary>
        public LocationReportViewParameter()
        {
        }

        /// <summary>
        /// ReportViewParameter for Location (byte repairFacility constructor)
        /// </summary>
        public LocationReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.Location, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        /// <summary>
        /// ReportViewParameter for Location (repairFacility constructor)
        /// </summary>
        public LocationReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, int repairFacilityID)
            : base(id, reportID, ReportParameterType.Location, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            RepairFacilityID = repairFacilityID;
        }

        #endregion Construction

        #region Public Properties
        /// <summary>
        /// Returns all value for base class's abstract property Value
        /// </summary>
        public override string Value
        {
            // The ID is not nullable, so this is always digits, for example "42". It is "0" when
            // nothing has been set.
            get { return string.Format("{0}", this.RepairFacilityID); }
            // A null value leaves the ID unchanged. Text that is not an integer, or that is
            // outside the Int32 range, makes int.Parse throw.
            protected set { if(value != null) RepairFacilityID = int.Parse(value); }
        }

        /// <summary>
        /// Returns a repair facility ID
        /// </summary>
        public int RepairFacilityID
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

            // This element is required here, unlike the optional IDs of the geography parameter. A
            // saved template without it cannot be read back.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        /// <summary>
        /// Write xml contents to xml writer at version level provided
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            // The element is always written because the ID always has a value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }

        /// <summary>
        /// Write xml expected by the Business objects to xml writer provided. Writer is pointing at root file node already.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="valueProvider"></param>
        public override void WriteReportXml(System.Xml.XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            // The display name comes from the parameter's own DisplayName, not from fixed text.
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            // Whatever the provider returns for the ID is written as it stands, with no
            // placeholder for a missing name.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ValueName, valueProvider.GetRepairFacilityName(this.RepairFacilityID));
        }

        private static class XmlTag
        {
            /// <summary>
            /// Saved templates hold these element names, so renaming one stops existing templates
            /// from reading back.
            /// </summary>
            public const string Root = "locationReportViewParameter";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ValueName = "ValueName";
        }

        #endregion
    }
}
