/*
 * Returns one vendor followed by a collection of repair-facility vendor records, serialized
 * without a version number.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class MT9543Response : XmlConvertableBase
	{
		#region Tags
		private static class XmlTag
		{
			public const string Root = "mt9543Response";
			public const string RepairFacilityVendors = "repairFacilityVendors";
		}
		#endregion


		#region Accessors
		public Vendor Vendor { get; private set; }
		public List<RepairFacilityVendor> RepairFacilityVendors { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Creates the empty list that ReadXml fills. Vendor stays null until ReadXml assigns it.
		/// </summary>
		public MT9543Response()
		{
			RepairFacilityVendors = new List<RepairFacilityVendor>();
		}

		/// <summary>
		/// Keeps the caller's list reference, so later changes to that list appear when the
		/// response is written.
		/// </summary>
		public MT9543Response(Vendor vendor, List<RepairFacilityVendor> repairFacilityVendors)
		{
			Vendor = vendor;
			RepairFacilityVendors = repairFacilityVendors;
		}
		#endregion

		#region XmlConvertableBase Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			Vendor = new Vendor();
			Vendor.ReadFullXml(xmlReader);
			CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilityVendors, XmlTag.RepairFacilityVendors);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Vendor is written unconditionally, so it must be set before writing. Its block comes
			// before the collection in both reading and writing.
			Vendor.WriteFullXml(xmlWriter);
			CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilityVendors, XmlTag.RepairFacilityVendors);
		}

		#endregion
	}
}
