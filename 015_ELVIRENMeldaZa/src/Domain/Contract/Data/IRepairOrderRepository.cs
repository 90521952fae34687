/*
 * Reads the latest repair orders as a DataTable and saves a member number and expiration date for
 * an estimate.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Data {
    using System.Data;

    public interface IRepairOrderRepository {
        DataTable GetLatestRepairOrders();
        void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate);
    }
}
