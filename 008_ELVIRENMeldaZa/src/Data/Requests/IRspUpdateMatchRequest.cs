/*
 * Exposes read-only string fields for one repair order to be matched: customer contact and
 * membership, vehicle, service categories, totals and the requesting user.
 */
using ELVIREN.MeldaZa.Data.Dtos.VastAPI;

namespace ELVIREN.MeldaZa.Data.Requests
{
    public interface IRspUpdateMatchRequest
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
        /// <summary>
        /// Numeric values such as Odometer, Total and InvoiceTotal are strings, so any parsing
        /// happens in the code that reads them.
        /// </summary>
        string Odometer { get; }
        string Phone { get; }
        string RoNumber { get; }
        string ServiceCategory { get; }
        string ServiceSubCategory { get; }
        string Total { get; }
        string Trim { get; }
        string Vin { get; }
        string Year { get; }
        string UserId { get; }
    }
}
