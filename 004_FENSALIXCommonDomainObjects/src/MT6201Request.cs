using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Request Object that the client sends to the server
	/// along with a new opportunity request.
	/// </summary>
	public sealed class MT6201Request : XmlVersionConvertableBase
	{
		private static class XmlTag
		{
			public const string Root = "mt6201Request";

			public const string RepairFacilityID = "repairFacilityID";
			public const string DispatchRepairFacilityID = "dispatchRepairFacilityID";
			public const string AllowDispatch = "allowDispatch";
		}

		/// <summary>
		/// Used for deserialization; all properties stay at defaults until ReadXml runs.
		/// </summary>
		public MT6201Request()
		{
		}

		/// <summary>
		/// Constructor for <see cref="MT6201Request"/>
		/// </summary>
		/// <param name="repairFacilityID">Repair Facility this request belongs to</param>
		/// <param name="dispatchRepairFacilityID">Repair Facility Dispatched too</param>
		/// <param name="allowDispatch">Are we dispatching</param>
		/// <param name="vehicleOwner">Vehicle Owner</param>
		/// <param name="vehicle">Vehicle</param>
		/// <param name="insurance">Insurance</param>
		public MT6201Request(int repairFacilityID, int dispatchRepairFacilityID, bool allowDispatch, Contact vehicleOwner,
			Vehicle vehicle, Insurance insurance)
		{
			RepairFacilityID = repairFacilityID;
			DispatchRepairFacilityID = dispatchRepairFacilityID;
			AllowDispatch = allowDispatch;
			VehicleOwner = vehicleOwner;
			Vehicle = vehicle;
			Insurance = insurance;
		}

		/// <summary>
		/// Repair Facility for this request.
		/// </summary>
		public int RepairFacilityID
		{
			get;
			private set;
		}

		/// <summary>
		/// Repair Facility Dispatched to
		/// </summary>
		public int DispatchRepairFacilityID
		{
			get;
			private set;
		}

		/// <summary>
		/// Is this dispatching.
		/// </summary>
		public bool AllowDispatch
		{
			get;
			private set;
		}

		/// <summary>
		/// Contact that owns the vehicle.
		/// </summary>
		public Contact VehicleOwner { get; private set; }

		/// <summary>
		/// The Vehicle.
		/// </summary>
		public Vehicle Vehicle { get; private set; }

		/// <summary>
		/// The Insurance.
		/// </summary>
		public Insurance Insurance { get; private set; }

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
			RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			DispatchRepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DispatchRepairFacilityID);
			AllowDispatch = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AllowDispatch);

			// Owner, vehicle and insurance are each optional and detected by root element name, so
			// they must appear in this order; one out of sequence is skipped and left null.
			if (xmlReader.Name == Contact.XmlRootTag)
			{
				VehicleOwner = new Contact();
				VehicleOwner.ReadFullXml(xmlReader, versionNumber);
			}

			if (xmlReader.Name == Vehicle.XmlRoot)
			{
				Vehicle = new Vehicle();
				Vehicle.ReadFullXml(xmlReader, versionNumber);
			}

			if (xmlReader.Name == Insurance.XmlRoot)
			{
				Insurance = new Insurance();
				Insurance.ReadFullXml(xmlReader, versionNumber);
			}
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DispatchRepairFacilityID, DispatchRepairFacilityID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AllowDispatch, AllowDispatch);

			// Null parts are simply omitted, which the name checks on read expect.
			if (VehicleOwner != null)
			{
				VehicleOwner.WriteFullXml(xmlWriter, versionNumber);
			}

			if (Vehicle != null)
			{
				Vehicle.WriteFullXml(xmlWriter, versionNumber);
			}

			if (Insurance != null)
			{
				Insurance.WriteFullXml(xmlWriter, versionNumber);
			}
		}

		#endregion
	}
}
