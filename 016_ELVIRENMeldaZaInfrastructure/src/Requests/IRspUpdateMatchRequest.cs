/*
 * Lists the read-only string fields of an RSP update-match request: the field set of
 * IInsertRspForUpdateRequest without Status and Type.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Requests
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
        /// Odometer, the totals, Year and Date are plain strings, so this contract enforces no
        /// numeric or date format.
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
