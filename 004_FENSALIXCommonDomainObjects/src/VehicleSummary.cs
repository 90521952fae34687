/*
 * Plain holder of year, make, model, body style and engine names implementing IVehicleHeaderFull,
 * with no XML support or validation.
 */
namespace FENSALIX.Common.DomainObjects
{
    public class VehicleSummary : IVehicleHeaderFull
    {
        public short? Year { get; set; }

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        public string BodyStyleName { get; set; }

        public string EngineName { get; set; }
    }
}
