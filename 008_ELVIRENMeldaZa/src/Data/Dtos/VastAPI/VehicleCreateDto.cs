/*
 * Carries one vehicle's description, registration, VIN, owner numbers and mileage as strings, plus
 * a HasError flag, with AreSame comparing vehicles by year, make and model.
 */
using System;

namespace ELVIREN.MeldaZa.Data.Dtos.VastAPI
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
        /// Year must match exactly, while Make and Model ignore case; VIN, license and mileage are
        /// ignored, so two cars differing only by VIN still count as the same.
        /// </summary>
        public bool AreSame(VehicleCreateDto other)
        {
            return string.Equals(Year, other.Year)
                && string.Equals(Make, other.Make, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Model, other.Model, StringComparison.OrdinalIgnoreCase)
                ;
        }
    }
}
