/*
 * Holds one appointment request on top of what AppointmentData carries: the customer's name and
 * contacts, the vehicle, the requested slot and flags for how the customer is notified; every
 * member is a plain settable property with no checks of its own.
 */
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
    public class AppointmentRequestData: AppointmentData
    {
        public string WorkType { get; set; }
        public string UniqueNumber { get; set; }
        /// <summary>
        /// The nullable numbers stay null when no value is set, so a zero here is a real value and
        /// not an absent one.
        /// </summary>
        public int? Estimate_num { get; set; }
        public int? ELVIRENMissingEstimate_Num { get; set; }
        public int? ID { get; set; }
        public DateTime? OldDate { get; set; }
        public bool IsTransport { get; set; }
        public string Mileage { get; set; }
        public string VastChangeEstimate_number { get; set; }
        /// <summary>
        /// The day is a nullable DateTime while the start and end times are kept as text, so
        /// nothing here checks or parses them.
        /// </summary>
        public DateTime? Date { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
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
        public string URLref { get;  set; }
        public string CurrentPageURL { get;  set; }
        public bool AreWeUsingVastAPI { get;  set; }
    }
}
