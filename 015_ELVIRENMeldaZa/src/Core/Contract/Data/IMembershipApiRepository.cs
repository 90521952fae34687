/*
 * Membership lookups that each complete asynchronously with a plain string: an expiration date
 * from a member number, a member number from name and zip code, and a shop message.
 * IMembershipInfo exposes read-only membership fields.
 */
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Core.Contract.Data
{
    public interface IMembershipApiRepository
    {
        Task<string> GetExpirationDate(string memberNumber);
        Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode);
        Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName);
    }

    public interface IMembershipInfo
    {
        string MembershipNumber { get; }
        string ExpirationDate { get; }
        string StatusCode { get; }
        string MemberLevel { get; }
    }
}
