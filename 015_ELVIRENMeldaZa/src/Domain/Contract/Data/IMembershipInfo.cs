/*
 * Read-only view of one membership: its number, expiration date, status code and level.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Data {
    public interface IMembershipInfo {
        string MembershipNumber { get; }

        string ExpirationDate { get; }

        string StatusCode { get; }

        string MemberLevel { get; }
    }
}
