/*
 * Reads recent repair orders and writes a customer's member number and expiration date against an
 * estimate.
 */
using System.Data;

namespace ELVIREN.MeldaZa.Core.Contract.Data
{
    public interface IRepairOrderRepository
    {
        DataTable GetLatestRepairOrders();
        void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate);
    }
}
