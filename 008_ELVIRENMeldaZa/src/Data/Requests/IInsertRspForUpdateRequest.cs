/*
 * Exposes read-only string fields for one repair order: customer contact and membership, vehicle,
 * service categories, totals, status and the requesting user.
 */
using ELVIREN.MeldaZa.Data.Dtos.VastAPI;

namespace ELVIREN.MeldaZa.Data.Requests
{
    public interface IInsertRspForUpdateRequest
    {
        string AAAMemberDiscount { get; }
        string BigId { get; }
        string Date { get; }
        string Email { get; }
        string FirstName { get; }
        string InvoiceTotal { get; }
        string LastName { get; }
        string Make { get; }
        string MemberNumber { get; }
        string Model { get; }
        string Odometer { get; }
        string Phone { get; }
        string RoNumber { get; }
        string ServiceCategory { get; }
        string ServiceSubCategory { get; }
        /// <summary>
        /// Status and Type exist here but not in IRspUpdateMatchRequest; the other twenty members
        /// match it.
        /// </summary>
        string Status { get; }
        string Total { get; }
        string Trim { get; }
        string Type { get; }
        string UserId { get; }
        string Vin { get; }
        string Year { get; }
    }
}
