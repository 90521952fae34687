/*
 * Picks the repair-order service that matches the configured shop-management app and keeps it for
 * reuse. Create compares the app name and connection string with the ones from the previous call
 * and returns the stored instance when both match. Otherwise it builds a membership API repository
 * and pairs it with the database repository for that app. Mitchel and TracsSQL get a notify-only
 * service, Vast gets a notify-and-update service, and any other name gets the empty service. The
 * cache lives in static fields, so every caller in the process shares one service.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Repositories;
using ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;
using ELVIREN.MeldaZa.Infrastructure.Membership.Services;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Shared.Extensions;
using RestSharp;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Factories;

public static class RepairOrderServiceFactory
{
    /// <summary>
    /// Holds the service built by the latest Create call with a non-empty name; it is null before
    /// the first such call.
    /// </summary>
    private static IRepairOrderService? lastRepairOrderService;
    private static string? lastAppName;
    private static string? lastConnectionString;

    /// <summary>
    /// Matches the names Create recognises: Mitchel and TracsSQL must match case exactly, while
    /// Vast ignores case, so "vast" gives true and "mitchel" gives false.
    /// </summary>
    public static bool IsNotificationSupported(string appName) =>
        string.Equals(appName, nameof(SMSApp.Mitchel)) ||
        string.Equals(appName, nameof(SMSApp.TracsSQL)) ||
        string.Equals(appName, nameof(SMSApp.Vast), System.StringComparison.OrdinalIgnoreCase);

    public static bool IsUpdateDatabaseSupported(string appName) =>
        string.Equals(appName, nameof(SMSApp.Vast), System.StringComparison.OrdinalIgnoreCase);

    public static IRepairOrderService? Create(AlriVanSettings settings) =>
        Create(settings.ApplicationName, settings.GetSqlConnectionString());

    public static IRepairOrderService? Create(string? appName, string? connectionString)
    {
        // Returns null without touching the cache, so the next call still compares against the
        // previous name.
        if (string.IsNullOrEmpty(appName))
        {
            return null;
        }

        // Both comparisons are ordinal, and a null connection string matches a previous null.
        if (string.Equals(appName, lastAppName) && string.Equals(connectionString, lastConnectionString) && lastRepairOrderService != null)
        {
            return lastRepairOrderService;
        }

        lastAppName = appName;
        lastConnectionString = connectionString;

        // Each rebuild creates a new RestClient from the configured base URL, which is then shared
        // by whichever service is chosen below.
        var membershipApiRepository =
            new MembershipApiRepository(new RestClient(ConfigReader.MembershipApi2BaseURL));

        if (string.Equals(appName, nameof(SMSApp.Mitchel)))
        {
            var notifyRepairOrderService = new NotifyRepairOrderService(
                new MitchelRepairOrderRepository(connectionString), membershipApiRepository);
            lastRepairOrderService = notifyRepairOrderService;
            return notifyRepairOrderService;
        }

        if (string.Equals(appName, nameof(SMSApp.TracsSQL)))
        {
            var notifyRepairOrderService = new NotifyRepairOrderService(
                new TracsSQLRepairOrderRepository(connectionString), membershipApiRepository);
            lastRepairOrderService = notifyRepairOrderService;
            return notifyRepairOrderService;
        }

        if (string.Equals(appName, nameof(SMSApp.Vast), System.StringComparison.OrdinalIgnoreCase))
        {
            var notifyRepairOrderService = new NotifyAndUpdateDbRepairOrderService(
                new VastRepairOrderRepository(connectionString), membershipApiRepository);
            lastRepairOrderService = notifyRepairOrderService;
            return notifyRepairOrderService;
        };

        // Unknown names are cached too, so repeated calls with the same name get the same empty
        // instance.
        lastRepairOrderService = new EmptyRepairOrderService();

        return lastRepairOrderService;
    }
}
