/*
 * Holds settings and contact data for syncing one appointment. It covers account and company
 * identifiers, estimate numbers, the Vast email and text flags, the appointment date and time, and
 * the customer's name and contact details. It also covers vehicle details and request flags. Only
 * the properties with initializers carry explicit defaults; the rest start at their type defaults.
 */
using System;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public class SyncAppointmentSetting
    {
        public string BigID { get; set; }
        public DateTime? Appt { get; set; }
        public string WorkType { get; set; }
        public string UniqueNumber { get; set; }

        public int? AccountId { get; set; }
        /// <summary>
        /// CompanyID is a string here, while AppointmentData.CompanyId is an int, so values moving
        /// between the two need conversion.
        /// </summary>
        public string CompanyID { get; set; }
        public string Estimate_num { get; set; }
        public bool SendEmailsOnVastInserts { get; set; }
        public bool SendEmailsOnVastChanges { get; set; }
        public bool SendTextsOnVastInserts { get; set; }
        public bool SendTextsOnVastChanges { get; set; }
        /// <summary>
        /// This defaults to one day and cannot be null, unlike the nullable NumberOfDaysToLookBack
        /// in AppointmentData.
        /// </summary>
        public int NumberOfDaysToLookBack { get; set; } = 1;

        public int ELVIRENMissingEstimate_Num { get; set; }
        public int ID { get; set; }
        public DateTime? OldDate { get; set; }
        public bool IsTransport { get; set; } = false;
        public string Mileage { get; set; }
        public string VastChangeEstimate_number { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// The start time is kept as text apart from the nullable Date, so the time of day is not
        /// part of Date.
        /// </summary>
        public string StartTime { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string ContactNo { get; set; }
        public string Description { get; set; }
        public bool IsEmail { get; set; }
        public bool IsSMS { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string ServiceDesired { get; set; }
        public bool IsShopCall { get; set; }
        public string Odometer { get; set; }
        public string PreferedMethod { get; set; }
        public bool IsDone { get; set; } = false;
        public string TransactionID { get; set; }
        public string Memberid { get; set; }
        public string URLref { get; set; }
        public string CurrentPageURL { get; set; }
        public bool AreWeUsingVastAPI { get; set; } = false;
    }
}
