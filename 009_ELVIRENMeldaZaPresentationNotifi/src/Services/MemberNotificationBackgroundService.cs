/*
 * Polls every ten seconds through ScheduleBackgroundService. On each pass it reads
 * AlriVanSettings.Instance and builds repair order and appointment services through factories.
 * Each pass acts only on the first new row from each service. A repair order can lead to a
 * membership lookup, a database update and a member alert, while an appointment can lead to an
 * appointment alert. Alerts go through INotificationService, which moves them to the UI thread,
 * and any exception in a pass is logged rather than rethrown.
 */
using ELVIREN.MeldaZa.Infrastructure.Membership.Factories;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Factories;
using ELVIREN.MeldaZa.Infrastructure.Shared.Services;
using ELVIREN.MeldaZa.Infrastructure.Shared.Utils;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

/// <summary>
/// Background service that polls for new repair orders and appointments every 10 seconds
/// and sends notifications to the NotificationApp via NotificationService.
/// </summary>
public class MemberNotificationBackgroundService : ScheduleBackgroundService
{
    private readonly ILogger<MemberNotificationBackgroundService> _logger;
    private readonly INotificationService _notificationService;

    public MemberNotificationBackgroundService(
        ILogger<MemberNotificationBackgroundService> logger,
        INotificationService notificationService)
        : base("MemberNotification", TimeSpan.FromSeconds(10), logger)
    {
        _logger = logger;
        _notificationService = notificationService;
    }

    protected override async ValueTask DoWorkAsync(CancellationToken stoppingToken)
    {
        try
        {
            // The static singleton and the factories are read again on every pass, so a replaced
            // Instance is used from the next poll on.
            var settings = AlriVanSettings.Instance;
            // Until an application name is configured, each pass does nothing beyond a debug log.
            if (settings == null || string.IsNullOrEmpty(settings.ApplicationName))
            {
                _logger.LogDebug("Notification polling idle: application settings not configured.");
                return;
            }

            // Repair Order
            var repairOrderService = RepairOrderServiceFactory.Create(settings);
            if (repairOrderService != null)
            {
                // Each feature needs both the user's setting and the service's support; e.g.
                // EnableNotification true with IsNotificationSupported false gives false.
                bool roNotifications = settings.EnableNotification && repairOrderService.IsNotificationSupported;
                bool roUpdateDatabase = settings.UpdateDatabase && repairOrderService.IsUpdateDatabaseSupported;
                await CheckForNewRepairOrder(repairOrderService, roNotifications, roUpdateDatabase);
            }

            // Appointment
            var appointmentService = AppointmentServiceFactory.Create(settings);
            if (appointmentService != null)
            {
                bool appNotifications = settings.EnableAppointmentNotification && appointmentService.IsNotificationSupported;
                CheckForAppointment(appointmentService, appNotifications);
            }
        }
        catch (Exception ex)
        {
            // Catches failures from either check so that one bad pass does not escape DoWorkAsync.
            _logger.LogError(ex, "Failed to check for new repair orders or appointments");
        }
    }

    private void CheckForAppointment(IAppointmentService appointmentService, bool showNotification)
    {
        // With alerts off the appointment service is not queried at all.
        if (!showNotification)
        {
            return;
        }

        var rows = appointmentService.GetNewAppointments();
        if (rows == null || rows.Count == 0)
        {
            return;
        }

        // Only the first row is used; any other rows returned in this pass get no alert.
        var firstRow = rows.First();
        var message = appointmentService.GetAlertMessage(firstRow);

        _notificationService.ShowNewAppointmentAlert(message);
    }

    private async Task CheckForNewRepairOrder(IRepairOrderService repairOrderService, bool showNotification, bool updateDatabase)
    {
        // The query runs only if at least one of alerting or the database update is enabled.
        if (!showNotification && !updateDatabase)
        {
            return;
        }

        var rows = repairOrderService.GetNewRepairOrders();
        if (rows == null || rows.Count == 0)
        {
            return;
        }

        var firstRow = rows.First();
        var membershipNumber = await repairOrderService.GetMembershipNumber(firstRow);

        // A lookup result equal to the string form of HttpStatusCode.MultipleChoices, compared
        // case-insensitively, marks membership as undetermined. That case shows a verify-manually
        // warning when alerts are on, and it never updates the database.
        if (string.Equals(membershipNumber, HttpStatusCode.MultipleChoices.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            if (showNotification)
            {
                // The name columns are optional; a missing column or a null value becomes an empty
                // string, leaving a blank in the sentence.
                var firstName = firstRow.Table.Columns.Contains("FIRST_NAME") ? firstRow["FIRST_NAME"]?.ToString() ?? "" : "";
                var lastName = firstRow.Table.Columns.Contains("LAST_NAME") ? firstRow["LAST_NAME"]?.ToString() ?? "" : "";
                _notificationService.ShowCustomerIsMemberAlert($"We can't determine if {firstName} {lastName} has an active membership. Please verify membership with another method.");
            }
            return;
        }

        // A null or empty number means no membership was found, so nothing is updated or shown.
        if (string.IsNullOrEmpty(membershipNumber))
        {
            return;
        }

        // The alert text is fetched whenever a member number exists, even when only the database
        // update is enabled.
        var message = await repairOrderService.GetAlertMessage(firstRow, AlriVanSettings.Instance.AccountID);

        if (updateDatabase)
        {
            _logger.LogDebug("Updating database for membership {MemberNumber}", membershipNumber);
            await repairOrderService.UpdateDatabase(firstRow, membershipNumber);
        }

        if (showNotification)
        {
            _logger.LogInformation("AAA Member Alert: {Message}", message);
            _notificationService.ShowCustomerIsMemberAlert(message);
        }
    }
}
