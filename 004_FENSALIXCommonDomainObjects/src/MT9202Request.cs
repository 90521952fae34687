using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a request for authority to retrieve a list
	/// of teams by the repair facility.
	/// </summary>
	public class MT9202Request : XmlVersionConvertableBase
	{
		private class XmlTag
		{
			public const string Root = "mt9202Request";

			public const string RepairFacilityID = "repairFacilityID";
			public const string TeamType = "teamType";
		}

		/// <summary>
		/// Constructor for subclasses.
		/// </summary>
		public MT9202Request()
		{ }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="repairFacilityID">Repair facility ID to retrieve teams for</param>
		/// <param name="teamType">TeamType to filter for; null means all</param>
		public MT9202Request(int repairFacilityID, TeamType? teamType)
		{
			RepairFacilityID = repairFacilityID;
			TeamType = teamType;
		}

		#region Fields / Accessors

		/// <summary>
		/// Repair facility ID to retrieve teams for
		/// </summary>
		public int RepairFacilityID { get; set; }

		/// <summary>
		/// TeamType to filter for; null means all
		/// </summary>
		public TeamType? TeamType { get; set; }

		#endregion

		#region XmlVersionConvertableBase Members

		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The facility ID is required and must precede the optional team type.
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			// A missing team type element reads as null, which callers treat as no filter.
			TeamType = XmlUtility.ReadOptionalElementAsEnumName<TeamType>(xmlReader, XmlTag.TeamType);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamType, TeamType);
		}

		#endregion
	}
}
