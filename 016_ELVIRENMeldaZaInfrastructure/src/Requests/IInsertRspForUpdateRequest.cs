/*
 * Describes, all as read-only strings, the customer, vehicle, repair-order and amount fields that
 * an insert-for-update RSP request carries.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Requests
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
        /// Status and Type appear here but not in IRspUpdateMatchRequest, which otherwise lists the
        /// same fields.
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
