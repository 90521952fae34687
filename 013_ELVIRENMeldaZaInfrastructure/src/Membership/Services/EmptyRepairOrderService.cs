/*
 * Returned by the factory for unrecognised apps. It reports no support for notification or
 * updates, gives empty strings and no new orders, and finishes updates without doing anything.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Services;

public class EmptyRepairOrderService : RepairOrderServiceBase, IRepairOrderService
{
    public bool IsNotificationSupported => false;

    public bool IsUpdateDatabaseSupported => false;

    public EmptyRepairOrderService() { }

    public Task<string> GetAlertMessage(DataRow data, string clientFacNum) => Task.FromResult(string.Empty);

    public Task<string> GetMembershipNumber(DataRow row) => Task.FromResult(string.Empty);

    /// <summary>
    /// An empty array lets callers' loops run zero times without a null check.
    /// </summary>
    public ICollection<DataRow> GetNewRepairOrders() => Array.Empty<DataRow>();

    public Task UpdateDatabase(DataRow row, string memberNumber) => Task.CompletedTask;
}
