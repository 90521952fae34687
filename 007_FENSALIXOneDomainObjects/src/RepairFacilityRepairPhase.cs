using System;

using System.Xml;
using System.Collections.Generic;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Wraps the repair phase data in the repair plan for selective operations.
	/// </summary>
    public class RepairFacilityRepairPhase : XmlVersionConvertableBase
    {
		#region -- Public Member Fields --
		/// <summary>
		/// Gets the collection of elemental labor flags calculated for this repair phase.
		/// </summary>
		public readonly List<RepairFacilityRepairPhaseLaborCalc> LaborCalculations = new List<RepairFacilityRepairPhaseLaborCalc>();

		/// <summary>
		/// Gets the collection of elemental labor flags which analysts can override normal rule calculations with.
		/// </summary>
		public readonly List<RepairFacilityRepairPhaseLaborFlagRule> LaborFlagRules = new List<RepairFacilityRepairPhaseLaborFlagRule>();

		#endregion

		#region -- Public Properties --

	    private String _name;
	    private String _description;

        /// <summary>
        /// Gets or sets the identifier for database operations.
        /// </summary>
        public Int32? ID { get; set; }

        /// <summary>
        /// Gets or sets the optional identifier to an original phase this one was copied from; used to establish 
        /// a RepairFacilityRepairPhase ID BEFORE executing the first save to the db for child objects.
        /// </summary>
        /// <remarks>
        /// There are limitations with using a previously existing object to create a new object, but with
        /// serialized objects, these limitations are easily overcome both in the serializer and within the
        /// consuming business logic.
        /// </remarks>
        public Int32? OriginalID { get; set; }

		/// <summary>
		/// Gets or sets the identifier to RepairPlan to which this phase belongs.
		/// </summary>
		public Int32 PlanID { get; set; }

		/// <summary>Gets or sets the name of this repair phase; usually the default text from the master lookup list.</summary>
		public String Name
	    {
			get { return this._name; }
		    set 
			{ 
				// The value is trimmed before validation, so the 50-character limit applies to the
				// trimmed text. Surrounding whitespace never counts toward the limit or gets
				// stored.
				String trimmed = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("Name", trimmed, 0, 50, true);
			    this._name = trimmed;
		    }
		}

		/// <summary>Gets or sets the analyst-entered text describing this repair phase.</summary>
		public String Description
		{
			get { return this._description; }
			set
			{
				String trimmed = StringUtility.GetTrimmedString(value);
                // Description allows up to 1000 characters after trimming. The plan description
                // limit is 500.
                Asserter.AssertIsValidString("Description", trimmed, 0, 1000, true);
				this._description = trimmed;
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether this repair phase has a fixed duration legnth.
        /// If not specified, hours are computed using the out of box burn rate rules.
        /// </summary>
        public Decimal? FixedDurationHours { get; set; }

        /// <summary>
        /// Gets or sets the time in hours to repair a panel when it does not have a fixed duration length.
        /// </summary>
        public Decimal? BurnRate { get; set; }

        /// <summary>
        /// Gets a value indicating whether this phase is a fixed length event or is computed using the BurnRate value.
        /// </summary>
        public Boolean IsFixedLengthPhase
        {
            // Any non-null FixedDurationHours, including 0, marks the phase as fixed length. Only
            // null makes the phase use BurnRate.
            get { return this.FixedDurationHours != null; }
        }
		#endregion

		#region -- XmlMappingTags --
		private static class XmlTag
		{
			public const String Root = "rfRepairPhase";
			public const String ID = "id";
		    public const String OriginalID = "originalID";
			public const String PlanID = "planID";
			public const String Name = "name";
			public const String Description = "description";
			public const String FixedDurationHours = "fixedDurationHours";
			public const String BurnRate = "burnRate";
			public const String LaborCalculations = "laborCalculations";
			public const String LaborFlagRules = "laborFlagRules";
		}
		#endregion

		#region -- XmlVersionConvertableBase Members --
		/// <summary>
		/// Gets the XML element name for root XML tag of this class.
		/// </summary>
		/// <seealso cref="RepairFacilityRepairPhase.XmlTag"/>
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
		    this.OriginalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.OriginalID);
		    this.PlanID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PlanID);
			this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			this.Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
			this.FixedDurationHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.FixedDurationHours);
			this.BurnRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.BurnRate);

			// Labor calculations are read without passing the version number, unlike the flag
			// rules that follow.
			CollectionXmlConverter.ReadFullXml(xmlReader, this.LaborCalculations, XmlTag.LaborCalculations);

            // To support older XML versions of RepairPhase, which did not have flag rules.
		    if (xmlReader.Name == XmlTag.LaborFlagRules)
		    {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.LaborFlagRules, XmlTag.LaborFlagRules);
		    }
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
            // OriginalID is emitted only when the target version is 16 or later. XML for older
            // versions omits it, and reading such XML leaves OriginalID null.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OriginalID, versionNumber, 16, this.OriginalID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PlanID, this.PlanID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, this.Description);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FixedDurationHours, this.FixedDurationHours);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BurnRate, this.BurnRate);

			CollectionXmlConverter.WriteFullXml(xmlWriter, this.LaborCalculations, XmlTag.LaborCalculations);
            // Flag rules are written only for version 16 and later. This matches the name check in
            // ReadXml, which handles XML without them.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 16, this.LaborFlagRules, XmlTag.LaborFlagRules);

		}

		#endregion
	}
}
