/*
 * Do-nothing IRepairOrderService. Both support flags are false, lookups finish at once with empty
 * strings, the new-orders list is empty and UpdateDatabase completes without work. It never calls
 * the RepairOrderServiceBase helpers, so the base's snapshot state stays unused.
 */
using ELVIREN.MeldaZa.Core.Contract.Service;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Services.RepairOrder
{
    public class EmptyRepairOrderService : RepairOrderServiceBase, IRepairOrderService
    {
        public EmptyRepairOrderService()
        {
        }

        public bool IsNotificationSupported => false;
        public bool IsUpdateDatabaseSupported => false;

        public Task<string> GetAlertMessage(DataRow data, string clientFacNum)
        {
            return Task.FromResult(string.Empty);
        }

        public Task<string> GetMembershipNumber(DataRow row)
        {
            return Task.FromResult(string.Empty);
        }

        public ICollection<DataRow> GetNewRepairOrders()
        {
            // Returns a fresh zero-length array; callers can enumerate it, but Add throws because
            // arrays have a fixed size.
            return new DataRow[] { };
        }

        public Task UpdateDatabase(DataRow row, string memberNumber)
        {
            return Task.CompletedTask;
        }
    }
}
