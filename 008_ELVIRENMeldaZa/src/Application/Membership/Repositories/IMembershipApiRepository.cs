/*
 * Asynchronous membership lookups that return plain strings: an expiration date for a member
 * number, a membership number found by name and zip code, and a shop message for a facility and
 * name.
 */
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Membership.Repositories
{
    public interface IMembershipApiRepository
    {
        Task<string> GetExpirationDate(string memberNumber);

        Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode);

        Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName);
    }
}
