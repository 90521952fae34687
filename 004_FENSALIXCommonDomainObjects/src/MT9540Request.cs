/*
 * Carries a vendor ID and a repair facility ID as a two-element XML request with no version
 * number.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class MT9540Request : XmlConvertableBase
	{
		#region Tags
		private static class XmlTag
		{
			public const string Root = "mt9540Request";
			public const string VendorID = "vendorID";
			public const string RepairFacilityID = "repairFacilityID";
		}
		#endregion


		#region Accessors
		public long VendorID { get; private set; }
		public int RepairFacilityID { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Used for deserialization. Both IDs stay zero until ReadXml fills them, because the
		/// setters are private.
		/// </summary>
		public MT9540Request()
		{ }
		/// <summary>
		/// The client-side constructor; the values cannot be changed from outside afterwards.
		/// </summary>
		public MT9540Request(long vendorID, int repairFacilityID)
		{
			VendorID = vendorID;
			RepairFacilityID = repairFacilityID;
		}
		#endregion

		#region XmlConvertableBase Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			// Reads the vendor before the facility, the same order WriteXml writes them. Swapping
			// the order in only one method makes both IDs read wrongly.
			VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
		}

		#endregion
	}
}
