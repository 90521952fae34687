using System;
using System.Collections.Generic;

using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Wraps the repair plan data for selective operations.
	/// </summary>
    public class RepairFacilityRepairPlan : XmlVersionConvertableBase
    {
		#region -- Public Member Fields --
		/// <summary>
		/// Gets the collection of repair phases in this plan.
		/// </summary>
		public readonly List<RepairFacilityRepairPhase> RepairPhases = new List<RepairFacilityRepairPhase>();
		#endregion

		#region -- Public Properties --

	    private String _name;
	    private String _description;
	    private Decimal _avgProductionHoursPerDay;

        /// <summary>
        /// Gets or sets the identifier for database operations.
        /// </summary>
        public Int32? ID { get; set; }

		/// <summary>
		/// Gets or sets the identifier to the facility that the plan belongs to.
		/// </summary>
		public Int32 RepairFacilityID { get; set; }

		/// <summary>Gets or sets the name of this repair plan.</summary>
		public String Name
	    {
			get { return this._name; }
		    set 
			{ 
				String trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("Name", trimmed, 0, 50, true);
			    this._name = trimmed;
		    }
		}

		/// <summary>Gets or sets the analyst-entered text describing this repair plan.</summary>
		public String Description
		{
			get { return this._description; }
			set 
			{
				String trimmed = StringUtility.GetTrimmedString(value);
				// The trimmed description may hold at most 500 characters, half the phase limit.
				Asserter.AssertIsValidString("Description", trimmed, 0, 500, true);
				this._description = trimmed;
			}
		}

		/// <summary>Avg production hours per day for the facility repair plan.</summary>
		public Decimal AvgProductionHoursPerDay
		{
			get { return this._avgProductionHoursPerDay; }
			// The value is rounded to one decimal place, away from zero. For example, 7.25 becomes
			// 7.3 and 7.24 becomes 7.2. This applies to values read from XML as well.
			set { this._avgProductionHoursPerDay = Decimal.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); }
		}

		/// <summary>Gets or sets flag indicating if this is the default plan for the facility.</summary>
		public Boolean IsDefault { get; set; }
		#endregion

		#region -- XmlMappingTags --
		private static class XmlTag
		{
			public const String Root = "rfRepairPlan";
			public const String ID = "id";
			public const String RepairFacilityID = "repairFacilityID";
			public const String Name = "name";
			public const String Description = "description";
			public const String AvgProdHoursPerDay = "avgProdHoursPerDay";
			public const String IsDefault = "isDefault";
			public const String RepairPhases = "repairPhases";
		}
		#endregion

		#region -- XmlVersionConvertableBase Members --
		/// <summary>
		/// Gets the XML element name for root XML tag of this class.
		/// </summary>
		/// <seealso cref="XmlTag.Root"/>
		public override String XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads the data from XML reader for the specified version of XML schema.
		/// </summary>
		/// <param name="xmlReader">The XML reader provides fast, non-cached, forward only access to read XML data.</param>
		/// <param name="versionNumber">Version number of XML data schema.
		/// Default parameter value <see cref="XmlConvertableBase.VERSION_LATEST"/> indicates current class version.
		/// Use explicit version number to selectively read older version XML to new version object.</param>
		public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
		{
			this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			this.Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
			this.AvgProductionHoursPerDay = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AvgProdHoursPerDay);
			this.IsDefault = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsDefault);

			// Phases are read with the version number passed through, so each phase can handle its
			// own version-dependent elements (originalID, laborFlagRules).
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.RepairPhases, XmlTag.RepairPhases);
		}

		/// <summary>
		/// Writes the data to XML writer for the specified version of XML schema.
		/// </summary>
		/// <param name="xmlWriter">The XML writer provides fast, non-cached, forward only way of generating XML data.</param>
		/// <param name="versionNumber">Version number of XML data schema.
		/// Default parameter value <see cref="XmlConvertableBase.VERSION_LATEST"/> indicates latest version.
		/// Use explicit version number to selectively serialize to older version for backward compatibility.</param>
		public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, this.Description);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AvgProdHoursPerDay, this.AvgProductionHoursPerDay);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDefault, this.IsDefault);

			// The version number is forwarded so that phases written for versions before 16 drop
			// originalID and flag rules.
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);
		}
		#endregion
    }
}
