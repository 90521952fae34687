/*
 * Asks for data tied to one repair facility and, optionally, a vehicle make code. RepairFacilityID
 * has no setter, so it is fixed by the constructor or by ReadXml, both of which assign its backing
 * field directly.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	public sealed class MT1320Request : XmlConvertableBase
	{
		#region Xml tags
		private static class XmlTag
		{
			public const string Root = "mt1320Request";
			public const string RepairFacilityID = "repairFacilityID";
			public const string VehicleMakeCode = "vehicleMakeCode";
		}
		#endregion

		public MT1320Request()
		{ }

		public MT1320Request(
			int repairFacilityID,
			string vehicleMakeCode)
		{
			_repairFacilityID = repairFacilityID;
			this.VehicleMakeCode = vehicleMakeCode;
		}

		private int _repairFacilityID;
		public int RepairFacilityID
		{
			get 
			{ 
				return _repairFacilityID; 
			}
		}

		private string _vehicleMakeCode;
		public string VehicleMakeCode
		{
			get 
			{ 
				return _vehicleMakeCode; 
			}
			// A code set through this property is checked by Asserter.AssertIsValidString; ReadXml
			// writes the field directly, so a value read from XML skips that check.
			set 
			{
				Asserter.AssertIsValidString("VehicleMakeCode", value, 0, 4, true);
				_vehicleMakeCode = value; 
			}
		}

		#region Standard Xml convertable methods
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			// The facility ID is required and must come before the optional make code.
			_repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			_vehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeCode, _vehicleMakeCode);
		} 
		#endregion
	}
}
