/*
 * Asynchronous membership lookups that return strings: an expiration date by member number, a
 * member number by name and zip, and shop messages.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Data {
    using System.Threading.Tasks;

    public interface IMembershipApiRepository {
        Task<string> GetExpirationDate(string memberNumber);

        Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode);
        Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName);
    }
}
