using System;

using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Wraps the repair phase labor flag rule data in the repair plan for selective operations.
	/// </summary>
    public class RepairFacilityRepairPhaseLaborFlagRule : XmlVersionConvertableBase
    {
		#region - XmlMappingTags -
	    private static class XmlTag
	    {
		    /// <summary>
		    /// These element names are the persisted schema for flag rules. The reads below must
		    /// follow the same order as the writes.
		    /// </summary>
		    public const String Root = "rfRepairPhaseLaborFlagRule";
			public const String RepairPhaseID = "repairPhaseID";
			public const String LaborAccountID = "laborAccountID";
			public const String PayPercent = "payPercent";
	    }
		#endregion
		#region -- Properties --
		/// <summary>
		/// Gets or sets the foreign key identifier to RepairPhase.RepairPhaseID.
		/// </summary>
		public Int32? RepairPhaseID { get; set; }

		/// <summary>
		/// Gets or sets the foreign key identifier to LaborAccount.LaborAccountID.
		/// </summary>
		public Int32 LaborAccountID { get; set; }

		/// <summary>
		/// Gets or sets the percentage value for pay calculation.
		/// </summary>
		public Decimal PayPercent { get; set; }
		#endregion

		#region -- XmlVersionConvertableBase Overrides --
		/// <summary>
		/// Gets the XML element name for root XML tag of this class.
		/// </summary>
		/// <seealso cref="XmlTag"/>
		public override String XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads data from XML reader for the specified version of XML schema.
		/// </summary>
		/// <param name="xmlReader">The XML reader provides fast, non-cached, forward only access to read XML data.</param>
		/// <param name="versionNumber">Version number of XML data schema.
		/// Default parameter value <see cref="XmlConvertableBase.VERSION_LATEST"/> indicates current class version.
		/// Use explicit version number to selectively read older version XML to new version object.</param>
		public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
		{
			// RepairPhaseID is optional both ways, so a rule whose phase has not been saved yet
			// can be serialized without a phase ID.
			this.RepairPhaseID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairPhaseID);
			this.LaborAccountID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LaborAccountID);
			// PayPercent is stored as read. There is no range check or rounding here, unlike the
			// paysheet amounts.
			this.PayPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayPercent);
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
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairPhaseID, this.RepairPhaseID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAccountID, this.LaborAccountID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPercent, this.PayPercent);

		}
		#endregion
    }
}
