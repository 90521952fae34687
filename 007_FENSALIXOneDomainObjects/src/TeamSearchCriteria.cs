using FENSALIX.Framework;
using Xml = FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Represents the search criteria for finding teams.
	/// </summary>
	public class TeamSearchCriteria : XmlConvertableBase
	{
		#region Data Elements

		/// <summary>
		/// Null means this filter is not applied, and the element is then left out of the XML.
		/// </summary>
		private int? _repairFacilityID;
		/// <summary>
		/// Null means teams are matched whether active or not. True or false limits the search to
		/// that state.
		/// </summary>
		private bool? _isActive;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ID of the repair facility owning the teams being searched for.
		/// </summary>
		public int? RepairFacilityID
		{
			get { return _repairFacilityID; }
			set { _repairFacilityID = value; }
		}

		/// <summary>
		/// Gets or sets whether to search for active or inactive teams.
		/// </summary>
		public bool? IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}

		#endregion

		#region XmlConvertableBase Members

		/// <summary>
		/// Gets the name of the root XML element for this class.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads the XML representing this class and populates the current instance from it.
		/// </summary>
		/// <param name="xmlReader">The reader instance that supports reading this object.</param>
		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			// Both elements are optional; a missing element reads back as null, matching what
			// WriteXml leaves out.
			RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			IsActive = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsActive);
		}

		/// <summary>
		/// Outputs a full representation of this object (and its childen) into the specified XML writer.
		/// </summary>
		/// <param name="xmlWriter">The writer into which data must be persisted.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsActive, IsActive);
		}

		#endregion

		#region XML Tags

		/// <summary>
		/// Defines the element and attribute names associated with this object
		/// when it's translated to-or-from XML.
		/// </summary>
		class XmlTag
		{
			/// <summary>
			/// The root tag does not follow the class name. Readers on the other tier match on this
			/// exact string.
			/// </summary>
			public const string Root = "paysheetSearchCriteria";

			public const string RepairFacilityID = "repairFacilityID";
			public const string IsActive = "isActive";
		}

		#endregion
	}
}
