/*
 * Serializes a guide-search load request made up of a tracking ID, a worker ID and a found-data
 * flag, followed by optional context. That context covers the current tab and chapter, a repair
 * method, vehicle make, model, engine, year and VIN, the last visited URL, and motor group,
 * subgroup, part and item-type codes. ReadXml reads the elements positionally in exactly the order
 * WriteXml writes them. A new field must therefore be inserted at the same position in both
 * methods, or every element after it is misread.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a request for authority to load guide
	/// searches, supplying version info to determine completeness
	/// of data for a specific vehicle.
	/// </summary>
	public sealed class MT6103Request : XmlVersionConvertableBase
	{
		/// <summary>
		/// Private tag names. The root is exposed through XmlTagRoot, and the rest are used only by
		/// ReadXml and WriteXml.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "mt6103Request";

			public const string OfflineTrackingID = "offlineTrackingID";
			public const string WorkerID = "workerID";
			public const string FoundData = "foundData";
			public const string CurrentTabName = "currentTabName";
			public const string MotorChapterName = "motorChapterName";
			public const string RepairMethodUID = "repairMethodUID";
			public const string VehicleMakeCode = "vehicleMakeCode";
			public const string VehicleModelCode = "vehicleModelCode";
			public const string VehicleEngineCode = "vehicleEngineCode";
			public const string VehicleYear = "vehicleYear";
			public const string VIN = "vin";
			public const string LastVisitedUrl = "lastVisitedUrl";
			public const string MotorGroupID = "motorGroupID";
			public const string MotorSubGroupID = "motorSubGroupID";
			public const string MotorPartID = "motorPartID";
			public const string MotorItemType = "motorItemType";
		}

		#region Fields / Accessors

		public Guid OfflineTrackingID { get; set; }
		public int WorkerID { get; set; }
		public bool FoundData { get; set; }
		public string CurrentTabName { get; set; }
		public string MotorChapterName { get; set; }
		/// <summary>
		/// The nullable members match the optional elements. The non-nullable members above match
		/// the three required elements read and written first.
		/// </summary>
		public long? RepairMethodUID { get; set; }
		public string VehicleMakeCode { get; set; }
		public string VehicleModelCode { get; set; }
		public string VehicleEngineCode { get; set; }
		/// <summary>
		/// The year and the four motor codes are 16-bit, so they only hold values from -32768 to
		/// 32767.
		/// </summary>
		public short? VehicleYear { get; set; }
		public string VIN { get; set; }
		public string LastVisitedUrl { get; set; }
		public short? MotorGroupID { get; set; }
		public short? MotorSubGroupID { get; set; }
		public short? MotorPartID { get; set; }
		public short? MotorItemType { get; set; }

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
			// Each reader expects its element at the reader's current position. An element out of
			// place therefore disturbs every read that follows it.
			OfflineTrackingID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.OfflineTrackingID);
			WorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
			FoundData = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.FoundData);
			// Every element from here on is optional. The optional reads are called in the same
			// order as the optional writes in WriteXml.
			CurrentTabName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CurrentTabName);
			MotorChapterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MotorChapterName);
			RepairMethodUID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairMethodUID);
			VehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
			VehicleModelCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelCode);
			VehicleEngineCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleEngineCode);
			VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
			VIN = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VIN);
			LastVisitedUrl = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastVisitedUrl);
			MotorGroupID = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MotorGroupID);
			MotorSubGroupID = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MotorSubGroupID);
			MotorPartID = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MotorPartID);
			MotorItemType = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MotorItemType);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// The write order defines the layout ReadXml depends on: the three required elements
			// first, then the optional ones in property-declaration order.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineTrackingID, OfflineTrackingID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, WorkerID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FoundData, FoundData);
			// The string and nullable properties go through WriteOptionalElement, unlike the three
			// required elements above.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentTabName, CurrentTabName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorChapterName, MotorChapterName);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairMethodUID, RepairMethodUID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeCode, VehicleMakeCode);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModelCode, VehicleModelCode);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleEngineCode, VehicleEngineCode);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VIN, VIN);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastVisitedUrl, LastVisitedUrl);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorGroupID, MotorGroupID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorSubGroupID, MotorSubGroupID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorPartID, MotorPartID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MotorItemType, MotorItemType);
		}

		#endregion
	}
}
