/*
 * Internal flat record of one calendar appointment: timing and recurrence, display fields such as
 * subject, category and bay, and the ids and names of the shop, work order, customer, vehicle,
 * technician and service writer it ties to. It holds no logic.
 */
using ELVIREN.MeldaZa.Core.Contract;
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
  internal class AppointmentModel
  {
    public int AppointmentId { get; set; }
    public string Subject { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Start and End are non-nullable, so an unset value reads as DateTime.MinValue.
    /// </summary>
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public bool IsAllDay { get; set; }
    public string RecurrencePattern { get; set; }
    public string TimeZone { get; set; }
    public int Importance { get; set; }
    public string TimeMarker { get; set; }
    public string Category { get; set; }
    public string Bay { get; set; }
    public int TechnicianId { get; set; }
    public string Technician { get; set; }

    public int ShopId { get; set; }

    public int WoId { get; set; }

    public int WoNumber { get; set; }

    public int CustomerId { get; set; }

    public int VehicleId { get; set; }

    public int ServiceWriterId { get; set; }

    public string ServiceWriter { get; set; }

    public string Author { get; set; }
    /// <summary>
    /// A tick is 100 nanoseconds, so a one-hour duration is 36,000,000,000 ticks.
    /// </summary>
    public long DurationTicks { get; set; }
    public string PhoneNumber { get; set; }

    public string ContactPhoneNbr { get; set; }
  }
}
