/*
 * Finds new repair orders, builds an alert for a row and a shop number, looks up a row's member
 * number and writes it back to the database. The two Supported flags let callers check a
 * capability before calling the matching method.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    public interface IRepairOrderService
    {
        ICollection<DataRow> GetNewRepairOrders();
        bool IsNotificationSupported { get; }
        bool IsUpdateDatabaseSupported { get; }
        Task<string> GetAlertMessage(DataRow data, string clientFacNum);
        Task<string> GetMembershipNumber(DataRow row);
        Task UpdateDatabase(DataRow row, string memberNumber);
    }
}
