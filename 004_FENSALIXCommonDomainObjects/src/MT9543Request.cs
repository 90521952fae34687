using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class MT9543Request : XmlConvertableBase
	{
		#region Tags
		private static class XmlTag
		{
			public const string Root = "mt9543Request";
			public const string VendorID = "vendorID";
			public const string RepairFacilityID = "repairFacilityID";
		}
		#endregion

		#region Accessors

		/// <summary>
		/// Vendor ID to retrieve repair facilities for.
		/// </summary>
		public long VendorID { get; private set; }

		/// <summary>
		/// Repair Facility ID for the repair facility whose vendor data was being updated
		/// </summary>
		public int RepairFacilityID { get; private set; }

		/// <summary>
		/// List of repair facilities IDs for which vendor data will be sent back
		/// </summary>
		public List<int> RepairFacilityIDs { get; private set; }

		#endregion

		#region Constructors

		public MT9543Request()
		{
			RepairFacilityIDs = new List<int>();
		}

		public MT9543Request(long vendorID, int repairFacilityID, List<int> repairFacilityIDs)
		{
			VendorID = vendorID;
			RepairFacilityID = repairFacilityID;
			// The list passed in is stored as given; a null list here fails when written.
			RepairFacilityIDs = repairFacilityIDs;
		}

		#endregion

		#region XmlConvertableBase Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			// The facility ID list is written with no tag name of its own, so the reader must see
			// it right after repairFacilityID.
			CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilityIDs);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilityIDs);
		}

		#endregion
	}
}
