using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a request for authority to retrieve the vendor selections
	/// from the repair facility.
	/// </summary>
	public sealed class MT9021Request : XmlConvertableBase
	{
		private sealed class XmlTag
		{
			public const string Root = "mt9021Request";

			public const string RepairFacilityID = "repairFacilityID";
			public const string VendorID = "vendorID";
		}

		#region Accessors

		public int RepairFacilityID { get; set; }
		public long VendorID { get; set; }

		#endregion

		#region XmlConvertableBase Members

		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// This type is not versioned; both fields are required and read in the order they are
		/// written.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
		}

		#endregion
	}
}
