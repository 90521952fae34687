/*
 * Read-only string view of one scraped record for insertion as an update. It has the same twenty
 * fields as IRspUpdateMatchRequest plus Status and Type. Amounts, dates, odometer and year are all
 * left as unparsed text.
 */
namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
{
    public interface IInsertRspForUpdateRequest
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

        string Status { get; }

        string Total { get; }

        string Trim { get; }

        string Type { get; }

        string UserId { get; }

        string Vin { get; }

        string Year { get; }
        #endregion
    }
}
