/*
 * Exposes a member's number, expiration date, status code and level, all as read-only strings.
 */
namespace ELVIREN.MeldaZa.Application.Membership.ValueObjects
{
    public interface IMembershipInfo
    {
        #region Properties
        string MembershipNumber { get; }
        string ExpirationDate { get; }
        string StatusCode { get; }
        string MemberLevel { get; }
        #endregion
    }
}
