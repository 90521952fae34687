/*
 * Holds sync settings and one appointment's details in a single flat object. Several fields share
 * names with AppointmentRequestData but differ in type: CompanyID is a string, and
 * ELVIRENMissingEstimate_Num, ID and NumberOfDaysToLookBack are non-nullable ints. Copying between
 * the two types therefore needs conversions and a chosen value for nulls. Unlike
 * AppointmentRequestData, this type has no EndTime.
 */
using ELVIREN.MeldaZa.Domain.Options;
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    /// <summary>
    /// Flat sync settings combined with appointment details in a single object, mirroring AppointmentRequestData.
    /// </summary>
    public class SyncAppointmentSetting
    {
        /// <summary>
        /// The API setting are unique for each instance
        /// </summary>
        public string BigID { get; set; }
        public DateTime? Appt { get; set; }
        public  string WorkType { get; set; }

        public string UniqueNumber { get; set; }

        /// <summary>
        /// Nullable, matching AppointmentData.AccountId.
        /// </summary>
        public int? AccountId { get; set; }
        /// <summary>
        /// A string, whereas AppointmentData.CompanyId is an int.
        /// </summary>
        public string CompanyID { get; set; }
        /// <summary>
        /// Estimate_num is text here while AppointmentRequestData holds it as int?, so values are converted when
        /// moving between the two.
        /// </summary>
        public string Estimate_num { get; set; }
        public bool SendEmailsOnVastInserts { get; set; }

        public bool SendEmailsOnVastChanges { get; set; }

        public bool SendTextsOnVastInserts { get; set; }

        public bool SendTextsOnVastChanges { get; set; }

        /// <summary>
        /// Non-nullable, so a null from AppointmentRequestData must be mapped to some int; an unset
        /// value reads as 0.
        /// </summary>
        public int ELVIRENMissingEstimate_Num { get; set; }

        /// <summary>
        /// Also non-nullable, unlike AppointmentRequestData.ID, and it reads as 0 when unset.
        /// </summary>
        public int ID { get; set; }

        public DateTime? OldDate { get; set; }

        public bool IsTransport { get; set; }

        public string Mileage { get; set; }

        public string VastChangeEstimate_number { get; set; }

        public DateTime? Date { get; set; }

        /// <summary>
        /// Only a start time is stored here, as text.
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

        public bool IsDone { get; set; }

        public string TransactionID { get; set; }

        public string Memberid { get; set; }

        public string URLref { get; set; }

        public string CurrentPageURL { get; set; }

        public bool AreWeUsingVastAPI { get; set; }

        /// <summary>
        /// Defaults to 1 day, whereas AppointmentData.NumberOfDaysToLookBack is an int? that starts
        /// as null.
        /// </summary>
        public int NumberOfDaysToLookBack { get; set; } = 1;
    }
}
