namespace ELVIREN.MeldaZa.Services.Models
{
    /// <summary>
    /// A row of the Tracs Vehicles table, read by TracsClient for an appointment's vehicle.
    /// </summary>
    public class VehicleModel
    {
        public int VehicleId { get; set; }
        public int ShopId { get; set; }
        public int CustomerId { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int? MostRecentOdometer { get; set; }
    }
}
