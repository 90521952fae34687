/*
 * Serves Mitchel and TracsSQL. It delegates alerts, membership lookups and new-order detection to
 * RepairOrderServiceBase and reports no database update support.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Services;

public class NotifyRepairOrderService : RepairOrderServiceBase, IRepairOrderService
{
    private readonly IRepairOrderRepository repairOrderRepository;
    private readonly IMembershipApiRepository membershipApiRepository;

    public bool IsNotificationSupported => true;

    public bool IsUpdateDatabaseSupported => false;

    public NotifyRepairOrderService(IRepairOrderRepository repairOrderRepository,
            IMembershipApiRepository membershipApiRepository)
    {
        this.repairOrderRepository = repairOrderRepository;
        this.membershipApiRepository = membershipApiRepository;
    }

    public Task<string> GetAlertMessage(DataRow data, string clientFacNum) =>
        GetAlertMessage(membershipApiRepository, data, clientFacNum);

    public Task<string> GetMembershipNumber(DataRow row) =>
        GetMembershipNumber(membershipApiRepository, row);

    public ICollection<DataRow> GetNewRepairOrders() => GetNewRepairOrders(repairOrderRepository);

    /// <summary>
    /// Finishes without calling the repository, which matters for TracsSQL because its
    /// UpdateMemberInfo always throws.
    /// </summary>
    public Task UpdateDatabase(DataRow row, string memberNumber) => Task.CompletedTask;
}
