/*
 * Holds appointment data read back, with its nested work types, vehicle and customer. It also has
 * an update shape that reuses every field of AppointmentCreateDtoNew.
 */
using ELVIREN.MeldaZa.Data.Dtos.VastAPI;

using System;
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;

namespace ELVIREN.MeldaZa.Data.Models
{
    public class AppointmentReadDto
    {
        #region Properties
        public string CompanyNumber { get; set; }
        public string WorkOrderNumber { get; set; }
        /// <summary>
        /// Every time field is nullable, so a missing value stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? AppointmentDateTime { get; set; }
        public DateTime? BeginTime { get; set; }
        public DateTime? CompletionTime { get; set; }
        public DateTime? RequestedPickupTime { get; set; }
        public int? AssignedSlotNumber { get; set; }
        public bool? WillVehicleBeDroppedOff { get; set; }
        public string WorkType { get; set; }
        public bool? WasEstimateCreated { get; set; }
        public string CreationMethod { get; set; }
        public string QuickNote { get; set; }
        /// <summary>
        /// HasError starts false and stays so unless a caller sets it.
        /// </summary>
        public bool HasError { get; set; } = false;
        public WorkTypeReadDto[] WorkTypes { get; set; }
        public VehicleReadDto Vehicle { get; set; }
        public CustomerReadDto Customer { get; set; }
        #endregion
    }

    /// <summary>
    /// Inherits all create fields and adds WorkOrderNumber.
    /// </summary>
    public class AppointmentUpdateDto : AppointmentCreateDtoNew
    {
        public string WorkOrderNumber { get; set; }
    }
}
