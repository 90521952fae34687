using System;
namespace AlriVan.Queries.Tracs
{
    /// <summary>
    /// The values of InsertAddressQuery. The portal order carries no address, so the street, city
    /// and zip code are empty.
    /// </summary>
    public class InsertAddressModel
    {
        public string P0 { get; set; } = string.Empty;
        public string P1 { get; set; } = string.Empty;
        public string P2 { get; set; } = string.Empty;
        public string P3 { get; set; } = string.Empty;
        public DateTime? P4 { get; set; } = DateTime.Now;
        public DateTime? P5 { get; set; } = DateTime.Now;
    }
}
