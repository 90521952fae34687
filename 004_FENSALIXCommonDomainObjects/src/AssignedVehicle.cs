/*
 * Holds a vehicle's header fields, such as VIN, make, model, year and mileage, as plain settable
 * properties for IVehicleHeaderFull, with no logic of its own.
 */
namespace FENSALIX.Common.DomainObjects
{
	public sealed class AssignedVehicle : IVehicleHeaderFull
	{
		#region IVehicleHeader Members

		public string Vin { get; set; }

		public string TypeName { get; set; }

		public short? Year { get; set; }

		public string MakeName { get; set; }

		public string ModelName { get; set; }

		public string ModelNumber { get; set; }

		public string BodyStyleName { get; set; }

		public string EngineName { get; set; }

		public int? MileageIn { get; set; }

        public string VisReferenceUri { get; set; }

		#endregion
	}
}
