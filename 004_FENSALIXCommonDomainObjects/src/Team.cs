using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain object about a team.
    /// </summary>
    public class Team : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the team XML; changing them breaks existing data.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "team";
            public const string ID = "id";
            public const string TeamType = "teamType";
            public const string RepairFacilityName = "repairFacilityName";
            public const string Name = "name";
            public const string Description = "description";
            public const string IsActive = "isActive";
            public const string IsAllocationUsed = "isAllocationUsed";
            public const string MemberCount = "memberCount";
        }

        /// <summary>
        /// The records unique id.
        /// </summary>
        private int _id;

        /// <summary>
        /// Gets or sets the TeamType Enum.
        /// </summary>
        private TeamType _teamType;

        /// <summary>
        /// Gets or sets Repair Facility name (that sent the team).
        /// </summary>
        private string _repairFacilityName;

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        private string _name;

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        private string _description;

        /// <summary>
        /// is team active within repair facility
        /// </summary>
        private bool _isActive;

        /// <summary>
        /// If IsAllocationUsed, team allocation percents should be displayed and calculated by client. 
        /// </summary>
        private bool _isAllocationUsed;

        /// <summary>
        /// Number of team members.
        /// </summary>
        private int _memberCount;

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the TeamType Enum.
        /// </summary>
        public TeamType TeamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }

        /// <summary>
        /// Gets or sets Repair Facility name (that sent the team).
        /// </summary>
        public string RepairFacilityName
        {
            get { return _repairFacilityName; }
            set { _repairFacilityName = value; }
        }
        
        /// <summary>
        /// Gets or sets the Name (required).
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Name must be 1 to 50 characters and may not be null, so assigning a null or
                // empty name throws.
                Asserter.AssertIsValidString("Name", value, 1, 50, false);
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the Description (optional).
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // Description may be null or empty, up to 100 characters.
                Asserter.AssertIsValidString("Description", value, 0, 100, true);
                _description = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the team is active within the repair facility
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// Gets or sets whether the the team allocation percents are displayed and used within the repair facility.
        /// </summary>
        public bool IsAllocationUsed
        {
            get { return _isAllocationUsed; }
            set { _isAllocationUsed = value; }
        }
        
        /// <summary>
        /// Gets or sets the number of team members.
        /// </summary>
        public int MemberCount
        {
            get { return _memberCount; }
            set { _memberCount = value; }
        }

        #endregion

        #region XmlConvertableBase Overrides/Implementations
        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Performs the reading of the xml.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Assigning through the properties runs the Name and Description checks, so invalid
            // XML fails while reading.
            this.ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            // Team type is read as its numeric ID, matching the int cast in WriteXml.
            this.TeamType = xmlReader.ReadRequiredElementAsEnumID<TeamType>(XmlTag.TeamType);                 
            this.RepairFacilityName = xmlReader.ReadRequiredElement(XmlTag.RepairFacilityName);
            // Must come in the order WriteXml writes it.
            this.Name = xmlReader.ReadRequiredElement(XmlTag.Name);
            this.Description = xmlReader.ReadOptionalElement(XmlTag.Description);
            this.IsActive =  xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
            this.IsAllocationUsed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAllocationUsed);
            this.MemberCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.MemberCount);
        }
        
        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter">The parent xml element opened in the XmlWriter to write into</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, this.ID);
            // Written as the enum's integer value, so TeamType numbering must stay stable.
            xmlWriter.WriteRequiredElement(XmlTag.TeamType, (int) this.TeamType);
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityName, this.RepairFacilityName);
            xmlWriter.WriteRequiredElement(XmlTag.Name, this.Name);
            xmlWriter.WriteOptionalElement(XmlTag.Description, this.Description);
            xmlWriter.WriteRequiredElement(XmlTag.IsActive, this.IsActive);
            xmlWriter.WriteRequiredElement(XmlTag.IsAllocationUsed, this.IsAllocationUsed);
            // Member count is written through the optional writer but ReadXml requires it; both
            // sides must stay in step.
            xmlWriter.WriteOptionalElement(XmlTag.MemberCount, (int?) this.MemberCount);
        }
        
        #endregion
    }
}
