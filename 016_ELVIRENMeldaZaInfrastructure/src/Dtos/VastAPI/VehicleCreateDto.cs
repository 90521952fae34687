/*
 * Carries vehicle fields for creation. AreSame decides whether two vehicles are the same by year,
 * make and model.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Dtos.VastAPI
{
    public class VehicleCreateDto
    {
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Engine { get; set; }
        public string License_Number { get; set; }
        public string License_State { get; set; }
        public string VIN { get; set; }
        public string InspectionDate { get; set; }
        public string Color { get; set; }
        public string CompanyNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string Mileage { get; set; }

        public bool HasError { get; set; }

        /// <summary>
        /// Year is compared ordinally and case-sensitively, while make and model ignore case. For
        /// example, 2015/Ford/F150 matches 2015/FORD/f150. VIN, license and mileage are not
        /// compared.
        /// </summary>
        public bool AreSame(VehicleCreateDto other)
        {
            return string.Equals(Year, other.Year) 
                && String.Equals(Make,other.Make, StringComparison.OrdinalIgnoreCase)
                && String.Equals(Model, other.Model, StringComparison.OrdinalIgnoreCase);
        }

    }
}
