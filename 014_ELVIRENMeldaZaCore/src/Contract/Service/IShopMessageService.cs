using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    /// <summary>
    /// Builds customer texts from a DataRow. The appointment alert is the only synchronous member.
    /// The rest are awaited, and UpdateDatabase takes the member number found for the same row.
    /// </summary>
    public interface IShopMessageService
    {
        /// <summary>
        /// Gets the membership number asynchronous.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        Task<string> GetMembershipNumber(DataRow row);

        /// <summary>
        /// Gets the new appointment alert message.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        string GetNewAppointmentAlertMessage(DataRow data);

        /// <summary>
        /// Gets the customer is member message asynchronous.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        Task<string> GetCustomerIsMemberMessage(DataRow row);

        /// <summary>
        /// Updates the database asynchronous.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="memberNumber">The member number.</param>
        /// <returns></returns>
        Task UpdateDatabase(DataRow row, string memberNumber);
    }
}
