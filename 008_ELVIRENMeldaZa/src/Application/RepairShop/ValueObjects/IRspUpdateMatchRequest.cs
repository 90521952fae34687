/*
 * Read-only string view of one scraped record for match updates. It lacks the Status and Type
 * fields of IInsertRspForUpdateRequest, and is taken by InsertRSPScrapUpdateMatchRecordAsync.
 */
namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
{
    public interface IRspUpdateMatchRequest
    {
        #region Properties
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

        string Total { get; }

        string Trim { get; }

        string Vin { get; }

        string Year { get; }

        string UserId { get; }
        #endregion
    }
}
