/*
 * Plain data holder for one web appointment joined with its details, with no logic of its own. The
 * Id is the only required number, while AccountId, OriginalApptID, IsDelete and Date are nullable
 * and stay null when the answer leaves them out. The string fields hold whatever text the answer
 * carries, unchecked, so empty and null values both reach callers. Contact, vehicle and reference
 * data sit side by side in the same flat record.
 */
using System;

namespace ELVIREN.MeldaZa.Data.Responses
{
    /// <summary>
    /// A web appointment joined with its details, as /api/Appointment/GetWorkingDetails returns it.
    /// </summary>
    public class WorkingDetailJoinedModel
    {
        public int Id { get; set; }
        public int? AccountId { get; set; }
        public string UniqueID { get; set; }
        public int? OriginalApptID { get; set; }
        public bool? IsDelete { get; set; }
        public string ChangeFrom { get; set; }
        /// <summary>
        /// Day and time are kept apart: Date is a nullable DateTime, but StartTime stays text, so
        /// nothing here combines or parses them.
        /// </summary>
        public DateTime? Date { get; set; }
        public string StartTime { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string PrimaryEmail { get; set; }
        public string ContactNo { get; set; }
        public string PhoneNumber { get; set; }
        public string Address1 { get; set; }
        public string StateCode { get; set; }
        public string ServiceDesired { get; set; }
        public string ServiceComments { get; set; }
        public string Description { get; set; }
        public string notes { get; set; }
        public string URLReferrer { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleMileage { get; set; }
        public string Odometer { get; set; }
        public string MemberID { get; set; }
        public string EstimateNumber { get; set; }
        public string ClientApptID { get; set; }
        public string TransactionID { get; set; }
    }
}
