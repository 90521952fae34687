/*
 * Carries the data for creating an appointment, with nested customer, vehicle and work-type data.
 * Times and the slot number are plain strings here, while AppointmentReadDto holds them as
 * nullable DateTime and int.
 */
namespace ELVIREN.MeldaZa.Application.Appointment.ValueObjects
{
    public class AppointmentCreateDto
    {
        #region Properties
        public string CompanyNumber { get; set; }
        public string WorkOrderNumber { get; set; }
        public string AppointmentDateTime { get; set; }
        public string BeginTime { get; set; }
        public string CompletionTime { get; set; }
        public string RequestedPickupTime { get; set; }
        public string AssignedSlotNumber { get; set; }
        public string WorkType { get; set; }
        public WorkTypeReadDto[] WorkTypes { get; set; }
        public CustomerReadDto Customer { get; set; }
        public VehicleReadDto Vehicle { get; set; }
        public string ServiceComments { get; set; }
        public string CreationMethod { get; set; }
        /// <summary>
        /// Starts false, so a new instance counts as error-free until something sets it.
        /// </summary>
        public bool HasError { get; set; } = false;
        #endregion
    }

    /// <summary>
    /// Work-type entry shared by the create and read appointment DTOs; EstimatedTime is kept as
    /// text.
    /// </summary>
    public class WorkTypeReadDto
    {
        #region Properties
        public string ID { get; set; }
        public string Description { get; set; }
        public string EstimatedTime { get; set; }
        public bool HasError { get; set; } = false;
        #endregion
    }
}
