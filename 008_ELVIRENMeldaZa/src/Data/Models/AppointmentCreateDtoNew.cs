namespace ELVIREN.MeldaZa.Data.Models
{
    /// <summary>
    /// Refers to the customer and vehicle by number only, not by full records, and passes the work
    /// types as one string.
    /// </summary>
    public class AppointmentCreateDtoNew
    {
        #region Properties
        public string CompanyNumber { get; set; }
        public string AppointmentDateTime { get; set; }
        public string AssignedSlotNumber { get; set; }
        public string WorkTypeIDs { get; set; }
        public CustomerNumberReadDto Customer { get; set; }
        public VehicleNumberReadDto Vehicle { get; set; }
        public string ServiceComments { get; set; }
        public string QuickNote { get; set; }
        #endregion
    }

    public class CustomerNumberReadDto
    {
        public string CustomerNumber { get; set; }
    }

    public class VehicleNumberReadDto
    {
        /// <summary>
        /// This is a long, while the create models keep their own numbers as strings.
        /// </summary>
        public long Vehicle_Number { get; set; }
    }
}
