/*
 * Holds a vehicle's descriptive and ownership fields as strings, with Mileage and InspectionDate
 * kept unparsed. VehicleReadDto adds the numeric Vehicle_Number.
 */
using System;

namespace ELVIREN.MeldaZa.Application.Appointment.ValueObjects
{
    public class VehicleCreateDto
    {
        #region Properties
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
        public bool HasError { get; set; } = false;
        #endregion
        #region Methods
        /// <summary>
        /// Treats two vehicles as the same when Year matches exactly and Make and Model match
        /// ignoring case; for example, 2015/"ford"/"focus" equals 2015/"Ford"/"Focus". VIN and
        /// licence fields are not compared. Nulls on both sides count as equal, and other must not
        /// be null.
        /// </summary>
        public bool AreSame(VehicleCreateDto other)
        {
            return string.Equals(Year, other.Year)
                && string.Equals(Make, other.Make, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Model, other.Model, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }

    public class VehicleReadDto : VehicleCreateDto
    {
        public long Vehicle_Number { get; set; }
    }
}
