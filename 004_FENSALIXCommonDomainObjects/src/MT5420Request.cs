using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Gets and parses the MT5420Request requeste
	/// </summary>
	public sealed class MT5420Request : XmlConvertableBase
	{
		/// <summary>
		/// Default construtor
		/// </summary>
		public MT5420Request()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="MT5420Request"/>.
		/// </summary>
		/// <param name="repairOrderID">Provides the roID</param>
		/// <param name="vendorID">Provides the vendor ID of the vendor</param>
		/// <param name="repairFacilityID">Provides the Repair Facility ID</param>
		public MT5420Request(long repairOrderID, long vendorID, int repairFacilityID)
		{
			this.RepairOrderID = repairOrderID;
			this.VendorID      = vendorID;
			this.RepairFacilityID = repairFacilityID;
		}

		///<summary>
		/// Gets/Sets the Repair Order ID
		///</summary>
		public long RepairOrderID
		{
			get;
			set;
		}

		///<summary>
		/// Gets/Sets the Vendor ID of the vendor
		///</summary>
		public long VendorID
		{
			get;
			set;
		}

		///<summary>
		/// Gets/Sets the Repair Facility ID
		///</summary>
		public int? RepairFacilityID {get; set;}

		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		static class XmlTag
		{
			public const string Root             = "mt5420Request";
			public const string RepairOrderID    = "repairOrderID";
			public const string VendorID         = "vendorID";
			public const string RepairFacilityID = "repairFacilityID";
		}

		/// <summary>
		/// Gets the XML Root for serialization/de-serialization
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads the object in from XML
		/// </summary>
		/// <param name="xmlReader"><see cref="XmlReader"/></param>        
		public override void ReadXml(XmlReader xmlReader)
		{
			// Elements are read in the same order WriteXml writes them, so the reader must stay on
			// the next sibling after each call; reordering either side breaks the other.
			RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			VendorID      = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
			// The repair facility element is optional, so it is read only when the reader already
			// sits on its tag; a message without it leaves RepairFacilityID as it was.
			if (xmlReader.Name == XmlTag.RepairFacilityID)
			{
				RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			}
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// The write order here is the element order ReadXml expects: repair order, vendor,
			// then the optional repair facility.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID,    RepairOrderID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID,         VendorID);
			// A null RepairFacilityID goes through WriteOptionalElement, which ReadXml handles by
			// checking the tag name before reading.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
		}
	}
}
