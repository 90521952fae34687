/*
 * Holds the repair order summary shown on a reconciliation report and converts it to and from XML
 * without any version number. The summary covers the order number, the owner contact, vehicle
 * descriptors, a hat number and the service writer's display name. Only the repair order number is
 * written as a required element. The owner contact is written as its own full element, and every
 * other field goes through the optional read and write helpers. Outside the class, only
 * VehicleLicensePlate and VehicleModel can be assigned; every other property has a private setter.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class ReconciliationReportRepairOrderHeader : XmlConvertableBase
	{
		/// <summary>
		/// Backing fields for the properties below. They are assigned only through those
		/// properties, from the constructor, from ReadXml or, for the two public setters, from
		/// outside.
		/// </summary>
		private String _repairOrderNumber;
		private ContactSimple _ownerContact;
		private Int16? _vehicleYear;
		private String _vehicleBodyStyle;
		private String _vehicleLicensePlate;
		private String _vehicleMake;
		private String _vehicleExteriorColor;
		private String _hatNumber;
		private String _vehicleModel;
		private String _vehicleVin;
		private String _serviceWriterDisplayName;

		/// <summary>
		/// Leaves every field null; ReadXml fills the instance afterwards.
		/// </summary>
		public ReconciliationReportRepairOrderHeader()
		{
		}

		/// <summary>
		/// Performs no validation, so any argument may be null. WriteXml calls
		/// OwnerContact.WriteFullXml directly, however, so a header built with a null contact
		/// cannot be written.
		/// </summary>
		public ReconciliationReportRepairOrderHeader(
			String repairOrderNumber,
			ContactSimple ownerContact,
			Int16? vehicleYear,
			String vehicleBodyStyle,
			String vehicleLicnesePlate,
			String vehicleMake,
			String vehicleExteriorColor,
			String hatNumber,
			String vehicleModel,
			String vehicleVin,
			String serviceWriterDisplayName)
		{
			RepairOrderNumber = repairOrderNumber;
			OwnerContact = ownerContact;
			VehicleYear = vehicleYear;
			VehicleBodyStyle = vehicleBodyStyle;
			VehicleLicensePlate = vehicleLicnesePlate;
			VehicleMake = vehicleMake;
			VehicleExteriorColor = vehicleExteriorColor;
			HatNumber = hatNumber;
			VehicleModel = vehicleModel;
			VehicleVin = vehicleVin;
			ServiceWriterDisplayName = serviceWriterDisplayName;
		}

		public String RepairOrderNumber
		{
			get
			{
				return _repairOrderNumber;
			}

			private set
			{
				_repairOrderNumber = value;
			}
		}

		public ContactSimple OwnerContact
		{
			get
			{
				return _ownerContact;
			}

			private set
			{
				_ownerContact = value;
			}
		}

		/// <summary>
		/// Nullable so that a missing year reads back as null instead of a default number.
		/// </summary>
		public Int16? VehicleYear
		{
			get
			{
				return _vehicleYear;
			}

			private set
			{
				_vehicleYear = value;
			}
		}

		public String VehicleBodyStyle
		{
			get
			{
				return _vehicleBodyStyle;
			}

			private set
			{
				_vehicleBodyStyle = value;
			}
		}

		/// <summary>
		/// One of only two properties with a public setter, so callers may change the plate after
		/// construction.
		/// </summary>
		public String VehicleLicensePlate
		{
			get
			{
				return _vehicleLicensePlate;
			}

			set
			{
				_vehicleLicensePlate = value;
			}
		}

		public String VehicleMake
		{
			get
			{
				return _vehicleMake;
			}

			private set
			{
				_vehicleMake = value;
			}
		}

		public String VehicleExteriorColor
		{
			get
			{
				return _vehicleExteriorColor;
			}

			private set
			{
				_vehicleExteriorColor = value;
			}
		}

		public String HatNumber
		{
			get
			{
				return _hatNumber;
			}

			private set
			{
				_hatNumber = value;
			}
		}

		/// <summary>
		/// Also publicly settable, like VehicleLicensePlate.
		/// </summary>
		public String VehicleModel
		{
			get
			{
				return _vehicleModel;
			}

			set
			{
				_vehicleModel = value;
			}
		}

		public String VehicleVin
		{
			get
			{
				return _vehicleVin;
			}

			private set
			{
				_vehicleVin = value;
			}
		}

		public String ServiceWriterDisplayName
		{
			get
			{
				return _serviceWriterDisplayName;
			}

			private set
			{
				_serviceWriterDisplayName = value;
			}
		}

		#region XmlConvertableBase

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads fields in the same order WriteXml writes them: the order number, then the contact
		/// element, then the optional vehicle and writer fields.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			RepairOrderNumber = xmlReader.ReadRequiredElement(XmlTag.RepairOrderNumber);
			// The contact reads its own element. The 'as' cast yields null instead of throwing if
			// ReadFullXml returns an object that is not a ContactSimple.
			OwnerContact = new ContactSimple().ReadFullXml(xmlReader) as ContactSimple;
			VehicleYear = xmlReader.ReadOptionalElementAsInt16(XmlTag.VehicleYear);
			VehicleBodyStyle = xmlReader.ReadOptionalElement(XmlTag.VehicleBodyStyle);
			VehicleLicensePlate = xmlReader.ReadOptionalElement(XmlTag.VehicleLicensePlate);
			VehicleMake = xmlReader.ReadOptionalElement(XmlTag.VehicleMake);
			VehicleExteriorColor = xmlReader.ReadOptionalElement(XmlTag.VehicleExteriorColor);
			HatNumber = xmlReader.ReadOptionalElement(XmlTag.HatNumber);
			VehicleModel = xmlReader.ReadOptionalElement(XmlTag.VehicleModel);
			VehicleVin = xmlReader.ReadOptionalElement(XmlTag.VehicleVin);
			ServiceWriterDisplayName = xmlReader.ReadOptionalElement(XmlTag.ServiceWriterDisplayName);
		}

		/// <summary>
		/// Must keep the same element order as ReadXml. Each optional field is handed to
		/// WriteOptionalElement whether or not it holds a value.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
			// Requires a non-null contact, because the call is made on the reference itself.
			OwnerContact.WriteFullXml(xmlWriter);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleYear, VehicleYear);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleBodyStyle, VehicleBodyStyle);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleLicensePlate, VehicleLicensePlate);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleMake, VehicleMake);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleExteriorColor, VehicleExteriorColor);
			xmlWriter.WriteOptionalElement(XmlTag.HatNumber, HatNumber);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleModel, VehicleModel);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleVin, VehicleVin);
			xmlWriter.WriteOptionalElement(XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
		}

		#endregion

		#region Xml Tags

		/// <summary>
		/// No tag is listed for the owner contact, because ContactSimple writes and reads its own
		/// root element.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "reconciliationReportRepairOrderHeader";
			public const string RepairOrderNumber = "repairOrderNumber";
			public const string VehicleYear = "vehicleYear";
			public const string VehicleBodyStyle = "vehicleBodyStyle";
			public const string VehicleLicensePlate = "vehicleLicensePlate";
			public const string VehicleMake = "vehicleMake";
			public const string VehicleExteriorColor = "vehicleExteriorColor";
			public const string HatNumber = "hatNumber";
			public const string VehicleModel = "vehicleModel";
			public const string VehicleVin = "vehicleVin";
			public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
		}

		#endregion
	}
}
