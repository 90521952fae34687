/*
 * Holds one selectable entry: an Option string, the displayed customer and vehicle text, and the
 * CustomerId and VehicleId it refers to.
 */
namespace AlriVan.Queries
{
    public class EstimateModel
    {
        public string Option { get; set; }
        public bool IsSelected { get; set; }
        public string Name { get; set; }
        public string Vehicle { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }

        public int CustomerId { get; set; }
        public int VehicleId { get; set; }
    }
}
