/*
 * Registers the notification app's services: one shared alert service and tray context, a new
 * settings form per request, the polling hosted service, and AlriVanSettings options bound to a
 * JSON settings file.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp;

public static class DependencyInjection
{
    public static void AddNotificationPresentationServices(this IServiceCollection services)
    {
        services.AddSingleton<INotificationService, NotificationService>();
        services.AddSingleton<NotificationTrayApplicationContext>();
        // Transient, so each resolve returns a new form; Program and the tray context each resolve
        // their own.
        services.AddTransient<Forms.SimpleSettingsForm>();

        // Polls for new repair orders and appointments
        services.AddHostedService<MemberNotificationBackgroundService>();

        // Configure strongly-typed settings for AlriVanSettings over the active file
        IConfigurationRoot externalConfig = new ConfigurationBuilder()
            .AddJsonFile(Paths.AlriVanNotificationSettingsPath, optional: true, reloadOnChange: true)
            .Build();

        // Binds only the settings file, not the host configuration; a missing file gives default
        // values, and reloadOnChange re-reads the file when it changes.
        services.AddOptions<AlriVanSettings>()
            .Bind(externalConfig);
    }
}
