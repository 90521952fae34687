/*
 * Holds two plain data holders. AppointmentData is a public set of account settings: BigID, Appt,
 * the account and company ids, flags for sending emails and texts on Vast inserts and changes, and
 * a look-back day count. AppointmentModel is an internal, flat appointment record with times,
 * recurrence, bay, technician, shop, work order, customer, vehicle, service writer and contact
 * phone fields.
 */
using System;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public class AppointmentData
    {
        #region Public Properties

        public string BigID { get; set; }
        public DateTime? Appt { get; set; }

        /// <summary>
        /// AccountId is nullable and CompanyId is not, so an unset account reads as null while an
        /// unset company reads as 0.
        /// </summary>
        public int? AccountId { get; set; }
        public int CompanyId { get; set; }
        public bool SendEmailsOnVastInserts { get; set; }
        public bool SendEmailsOnVastChanges { get; set; }
        public bool SendTextsOnVastInserts { get; set; }
        public bool SendTextsOnVastChanges { get; set; }
        /// <summary>
        /// This is nullable with no default, unlike the non-nullable NumberOfDaysToLookBack in
        /// SyncAppointmentSetting that starts at 1.
        /// </summary>
        public int? NumberOfDaysToLookBack { get; set; }

        #endregion
    }

    internal class AppointmentModel
    {
        public int AppointmentId { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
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
        public long DurationTicks { get; set; }
        public string PhoneNumber { get; set; }
        public string ContactPhoneNbr { get; set; }
    }
}
