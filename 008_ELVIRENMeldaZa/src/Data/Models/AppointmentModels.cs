/*
 * Holds the request bodies for appointment calls. VastApptModel carries a whole appointment for
 * insert and update, while VastCancelApptModel identifies one appointment to cancel.
 */
using System;

namespace ELVIREN.MeldaZa.Data.Models
{
    /// <summary>
    /// An appointment sent to the web API (/api/Appointment insert and update routes).
    /// </summary>
    public class VastApptModel
    {
        /// <summary>
        /// Id and AccountId are nullable, so they can be left unset; the cancel model's Id cannot.
        /// </summary>
        public int? Id { get; set; }
        public int? AccountId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string ContactNo { get; set; }
        /// <summary>
        /// Only Date is typed as a date. OldDate, StartTime and EndTime are plain strings, so their
        /// format is whatever the caller puts in.
        /// </summary>
        public DateTime? Date { get; set; }
        public string OldDate { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string Description { get; set; }
        public string ServiceDesired { get; set; }
        public string Mileage { get; set; }
        public string Odometer { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string Memberid { get; set; }
        /// <summary>
        /// These flags are plain bools, so any flag not set is sent as false.
        /// </summary>
        public bool IsEmail { get; set; }
        public bool IsSMS { get; set; }
        public bool IsShopCall { get; set; }
        public bool IsTransport { get; set; }
        public bool IsDone { get; set; }
        public string PreferedMethod { get; set; }
        public string QuickNote { get; set; }
        public string TransactionID { get; set; }
        public string URLref { get; set; }
        public string CurrentPageURL { get; set; }
        /// <summary>
        /// This is a non-nullable int, so it is 0 when not set.
        /// </summary>
        public int VastChangeEstimate_number { get; set; }
    }

    /// <summary>
    /// The appointment to cancel (/api/Appointment/CancelAppointment).
    /// </summary>
    public class VastCancelApptModel
    {
        /// <summary>
        /// Id is a required int here and defaults to 0, unlike the nullable Id of VastApptModel.
        /// </summary>
        public int Id { get; set; }
        public int? AccountId { get; set; }
        public int? Estimate_num { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string ContactNo { get; set; }
        /// <summary>
        /// Date is a string here, while VastApptModel types it as DateTime?.
        /// </summary>
        public string Date { get; set; }
        public string Description { get; set; }
    }
}
