/*
 * Serves Vast. It passes its repair-order repository and membership API repository to the shared
 * RepairOrderServiceBase helpers, and it is the only service in this code whose UpdateDatabase
 * reaches the repository write.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Services;

public class NotifyAndUpdateDbRepairOrderService : RepairOrderServiceBase, IRepairOrderService
{
    private readonly IRepairOrderRepository repairOrderRepository;
    private readonly IMembershipApiRepository membershipApiRepository;

    public bool IsNotificationSupported => true;

    public bool IsUpdateDatabaseSupported => true;

    public NotifyAndUpdateDbRepairOrderService(IRepairOrderRepository repairOrderRepository,
            IMembershipApiRepository membershipApiRepository)
    {
        this.repairOrderRepository = repairOrderRepository;
        this.membershipApiRepository = membershipApiRepository;
    }

    public Task<string> GetAlertMessage(DataRow data, string clientFacNum) =>
        GetAlertMessage(membershipApiRepository, data, clientFacNum);

    public Task<string> GetMembershipNumber(DataRow row) =>
        GetMembershipNumber(membershipApiRepository, row);

    /// <summary>
    /// The set of previously seen orders lives in this instance, so reusing the factory's cached
    /// instance keeps new-order detection going between polls.
    /// </summary>
    public ICollection<DataRow> GetNewRepairOrders() => GetNewRepairOrders(repairOrderRepository);

    /// <summary>
    /// The base method may fetch the expiration date and then writes the member number and date
    /// through UpdateMemberInfo.
    /// </summary>
    public Task UpdateDatabase(DataRow row, string memberNumber) =>
        UpdateDatabase(repairOrderRepository, membershipApiRepository, row, memberNumber);
}
