/*
 * Internal data holder for one schedule entry: a required id, optional customer, vehicle, repair
 * order and phone ids, start and end times, subject and notes.
 */
namespace ELVIREN.MeldaZa.Services.Models
{
    using System;

    internal class ScheduleModel
    {
        public int ScheduleId { get; set; }
        public int? CustId { get; set; }
        public int? VehicleId { get; set; }
        public int? RepairOrderId { get; set; }
        public int? PrimaryCustomerPhoneId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Subject { get; set; }
        public string Notes { get; set; }
    }

}
