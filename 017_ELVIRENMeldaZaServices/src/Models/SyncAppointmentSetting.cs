/*
 * Plain holder of account ids, notification switches and appointment, customer and vehicle
 * details, with no behaviour of its own. A new instance has all bools false, ints 0, and nullable
 * fields and strings null, except NumberOfDaysToLookBack, which starts at 1.
 */
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
    public class SyncAppointmentSetting
    {
        public string BigID { get; set; }
        public DateTime? Appt { get; set; }
        public string WorkType { get; set; }
        public string UniqueNumber { get; set; }
        public int? AccountId { get; set; }
        public string CompanyID { get; set; }
        public string Estimate_num { get; set; }
        public bool SendEmailsOnVastInserts { get; set; }
        public bool SendEmailsOnVastChanges { get; set; }
        public bool SendTextsOnVastInserts { get; set; }
        public bool SendTextsOnVastChanges { get; set; }
        
        /// <summary>
        /// This count and ID are non-nullable ints, so an unset value reads as 0 rather than null.
        /// </summary>
        public int ELVIRENMissingEstimate_Num { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Dates are nullable DateTimes, while StartTime is a separate string, so the date and the
        /// time of day are held apart.
        /// </summary>
        public DateTime? OldDate { get; set; }
        public bool IsTransport { get; set; }
        public string Mileage { get; set; }
        public string VastChangeEstimate_number { get; set; }
        public DateTime? Date { get; set; }
        public string StartTime { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string ContactNo { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// These flags, like every bool here, read false until assigned.
        /// </summary>
        public bool IsEmail { get; set; }
        public bool IsSMS { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string ServiceDesired { get; set; }
        public bool IsShopCall { get; set; }
        public string Odometer { get; set; }
        public string PreferedMethod { get; set; }
        public bool IsDone { get; set; }
        public string TransactionID { get; set; }
        public string Memberid { get; set; }
        public string URLref { get; set; }
        public string CurrentPageURL { get; set; }
        public bool AreWeUsingVastAPI { get; set; }

        // How many days we should go back when syncing - default is 1 day.
        public int NumberOfDaysToLookBack { get; set; } = 1;
    }
}
