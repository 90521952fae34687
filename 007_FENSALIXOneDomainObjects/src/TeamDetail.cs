using System;
using System.Collections.Generic;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Represents a team's details.
	/// </summary>
	public class TeamDetail : XmlVersionConvertableBase
	{
		#region Data Elements

		/// <summary>
		/// Null until the team has been stored; written only when present, so a new team carries no
		/// ID element.
		/// </summary>
		private int? _id;
		private int _repairFacilityID;
		private TeamType? _teamType;
		private string _name;
		private string _description;
        /// <summary>
        /// A new team starts active and assignable; ReadXml always overwrites both, since their
        /// elements are required.
        /// </summary>
        private bool _isActive = true;
        private bool _isAssignable = true;
        private bool _isAllocationUsed;
        /// <summary>
        /// Kept rounded to two decimal places by the property setter.
        /// </summary>
        private decimal _guaranteePerPayPeriod = 0.00m;
		private List<TeamWorker> _workers;
		private List<DirectPayEntry> _directPayEntry;

		#endregion

		#region Construction

		/// <summary>
		/// Creates a default TeamDetail instance.
		/// </summary>
		public TeamDetail()
		{
			// Both lists exist from construction on, so ReadXml can clear them and callers can add
			// to them without a null check.
			_workers = new List<TeamWorker>();
			_directPayEntry = new List<DirectPayEntry>();
		}

        // For unit testing purposes - the mocking framework does not provide a effective way to allow
        // external list manipulation within a class, this constructor circumvents that shortcoming.

        /// <summary>
        /// Creates a TeamDetail instance with the specified workers and directpays.
        /// </summary>
        /// <param name="workers">Any defined workers.</param>
        /// <param name="directPays">Any defined direct pays.</param>
        public TeamDetail(List<TeamWorker> workers, List<DirectPayEntry> directPays)
        {
            // The given lists are stored as they are, not copied, so later changes to them show
            // through Workers and DirectPayEntry. A null list makes ReadXml and WriteXml fail.
            _workers = workers;
            _directPayEntry = directPays;
        }

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the team's unique ID, when one exists.
		/// If no ID exists, null is returned.
		/// </summary>
		public int? ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Gets or sets the unique ID of the repair facility that owns this team.
		/// </summary>
		public int RepairFacilityID
		{
			get { return _repairFacilityID; }
			set { _repairFacilityID = value; }
		}

		/// <summary>
		/// Gets or sets the team type, the value of which is reserved for the future.
		/// This value may be null (for now).
		/// </summary>
		public TeamType? TeamType
		{
			get { return _teamType; }
			set { _teamType = value; }
		}

		/// <summary>
		/// Gets or sets the team's display name.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
                // Name must be 1 to 50 characters. The setter checks every assignment, including
                // the one made in ReadXml.
                Asserter.AssertIsValidString("Name", value, 1, 50, true);
				_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the team's description, which may be null.
		/// </summary>
		public string Description
		{
			get { return _description; }
			set
			{
                // Description may be up to 100 characters; a minimum of 0 permits an empty string.
                Asserter.AssertIsValidString("Description", value, 0, 100, true);
				_description = value;
			}
		}
        
        /// <summary>
        /// Gets or sets whether this team is assignable.  Only assignable teams can be set as
        /// default in a workers module.
        /// </summary>
        public bool IsAssignable
        {
            get { return _isAssignable; }
            set { _isAssignable = value; }
        }

		/// <summary>
		/// Gets or sets whether this team is active (not-deleted).
        /// Only active teams can be assigned work.
		/// </summary>
		public bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}

		/// <summary>
		/// Gets or sets whether this team uses allocation.
		/// Teams that use allocation show up in the Workers list in Estimating.
		/// </summary>
		public bool IsAllocationUsed
		{
			get { return _isAllocationUsed; }
			set { _isAllocationUsed = value; }
		}

		/// <summary>
		/// Gets or sets the guarantee pay-per-pay-period amount.
		/// </summary>
		public decimal GuaranteePerPayPeriod
		{
			get { return _guaranteePerPayPeriod; }
			set
			{
				// Rounds to cents with midpoints going away from zero, for example 12.345 becomes
				// 12.35 and -12.345 becomes -12.35.
				_guaranteePerPayPeriod = decimal.Round((value * 1.00m), 2, MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// Gets the team's workers.
		/// </summary>
		public List<TeamWorker> Workers
		{
			get { return _workers; }
		}

		/// <summary>
		/// Gets the team's direct-pay departments.
		/// </summary>
		public List<DirectPayEntry> DirectPayEntry
		{
			get { return _directPayEntry; }
		}

		#endregion

		#region XmlConvertableBase Members

		/// <summary>
		/// Returns the name of the root XML element for this class.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads the XML representing this class into the current instance.
		/// </summary>
		/// <param name="xmlReader">The reader instance that supports reading this object.</param>
		/// <param name="versionNumber">The version of the schema being read.</param>
		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
		{
			// Elements are read in the same order WriteXml writes them, so both methods must be
			// changed together when a field is added or reordered.
			ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			TeamType = XmlUtility.ReadOptionalElementAsEnumName<TeamType>(xmlReader, XmlTag.TeamType);
			// Goes through the Name setter, so a name read from XML is length-checked like any
			// other assignment.
			Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
			IsActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);
			IsAllocationUsed = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAllocationUsed);
            IsAssignable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAssignable);
			// Goes through the rounding setter, so an amount read with more than two decimals is
			// rounded on load.
			GuaranteePerPayPeriod = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GuaranteePerPayPeriod);
			// Clears first so that reading into an instance that already holds workers replaces
			// them instead of appending to them.
			_workers.Clear();
			CollectionXmlConverter.ReadFullXml(xmlReader, _workers, XmlTag.Workers);
			_directPayEntry.Clear();
			// Direct-pay entries are the only versioned child collection, so the schema version is
			// passed down to them. The element name differs from the property name.
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _directPayEntry, XmlTag.DirectLaborDepartments);
		}

		/// <summary>
		/// Stores the current instance into the specified XML writer, using the specified version.
		/// </summary>
		/// <param name="xmlWriter">The writer into which data must be persisted.</param>
		/// <param name="versionNumber">The version to use when storing this object's state.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamType, TeamType);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, Description);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, IsActive);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAllocationUsed, IsAllocationUsed);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAssignable, IsAssignable);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GuaranteePerPayPeriod, GuaranteePerPayPeriod);
			CollectionXmlConverter.WriteFullXml(xmlWriter, _workers, XmlTag.Workers);
			// Written under the "directLaborDepartments" tag, which ReadXml expects back under the
			// same name.
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _directPayEntry, XmlTag.DirectLaborDepartments);
		}

		#endregion

		#region XML Tags

		/// <summary>
		/// Defines the element and attribute names associated with this object
		/// when it's translated to-or-from XML.
		/// </summary>
		static class XmlTag
		{
			public const string Root = "teamDetail";

			public const string ID = "id";
			public const string RepairFacilityID = "repairFacilityID";
			public const string TeamType = "teamType";
			public const string Name = "name";
			public const string Description = "description";
			public const string IsActive = "isActive";
			public const string IsAllocationUsed = "isAllocationUsed";
            public const string IsAssignable = "isAssignable";
			/// <summary>
			/// The element name differs from the property name; changing either this tag or the
			/// property alone breaks stored and transferred XML.
			/// </summary>
			public const string GuaranteePerPayPeriod = "guaranteePay";
			public const string Workers = "workers";
			public const string DirectLaborDepartments = "directLaborDepartments";
        }

        #endregion
    }
}
