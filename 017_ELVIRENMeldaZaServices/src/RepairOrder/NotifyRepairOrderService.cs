/*
 * IRepairOrderService that supports notification but not database updates. Alert messages,
 * membership lookups and new-order detection go to the RepairOrderServiceBase helpers with the
 * injected repositories, while UpdateDatabase touches neither repository.
 */
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Core.Contract.Service;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Services.RepairOrder
{
    public class NotifyRepairOrderService : RepairOrderServiceBase, IRepairOrderService
    {
        private readonly IRepairOrderRepository repairOrderRepository;
        private readonly IMembershipApiRepository membershipApiRepository;
        public bool IsNotificationSupported => true;
        public bool IsUpdateDatabaseSupported => false;

        public NotifyRepairOrderService(IRepairOrderRepository repairOrderRepository, IMembershipApiRepository membershipApiRepository)
        {
            this.repairOrderRepository = repairOrderRepository;
            this.membershipApiRepository = membershipApiRepository;
        }
        
        public Task<string> GetAlertMessage(DataRow data, string clientFacNum)
        {
            return GetAlertMessage(membershipApiRepository, data, clientFacNum);
        }

        public Task<string> GetMembershipNumber(DataRow row)
        {
            return GetMembershipNumber(membershipApiRepository, row);
        }

        public ICollection<DataRow> GetNewRepairOrders()
        {
            // Uses the base's snapshot comparison, so the first call after construction returns an
            // empty collection.
            return base.GetNewRepairOrders(repairOrderRepository);
        }

        public Task UpdateDatabase(DataRow row, string memberNumber)
        {
            // Completes at once without any write, matching IsUpdateDatabaseSupported being false;
            // memberNumber is ignored.
            return Task.CompletedTask;
        }
    }
}
