/*
 * Repair order contract: fetch new rows, build alert text using a clientFacNum, look up a member
 * number and store it. Two flags tell callers which of these steps apply.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Service {
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;

    public interface IRepairOrderService {
        bool IsNotificationSupported {
            get;
        }

        bool IsUpdateDatabaseSupported {
            get;
        }

        ICollection<DataRow> GetNewRepairOrders();
        Task<string> GetAlertMessage(DataRow data, string clientFacNum);
        Task<string> GetMembershipNumber(DataRow row);
        Task UpdateDatabase(DataRow row, string memberNumber);
    }
}
