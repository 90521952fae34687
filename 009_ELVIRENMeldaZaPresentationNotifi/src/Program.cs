using System;
using System.Threading;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Application;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Shared;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp;

/// <summary>
/// Enforces a single instance, loads settings, starts the host, then runs the tray message loop on
/// the main thread.
/// </summary>
static class Program
{
    /// <summary>
    /// The Global\ prefix makes the mutex visible to every session on the machine, so a second user
    /// session also sees the app as running.
    /// </summary>
    private const string _mutexName = "Global\\MeldaZa_NotificationApp_SingleInstance";

    [STAThread]
    static void Main(string[] args)
    {
        using Mutex mutex = new Mutex(true, _mutexName, out bool isCreatedMutex);
        // False means another process already owns the name; this process holds the mutex until
        // Main returns.
        if (!isCreatedMutex)
        {
            // Application is already running
            MessageBox.Show(
                "AlriVan Notification App is already running in the system tray.",
                "Already Running",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            return;
        }

        try
        {
        HostApplicationBuilderSettings hostSettings = new HostApplicationBuilderSettings
        {
            Args = args,
            ContentRootPath = AppDomain.CurrentDomain.BaseDirectory
        };
            HostApplicationBuilder builder = Host.CreateApplicationBuilder(hostSettings);

            // Load .NET Framework AppSettings into backup config dictionary
            ConfigReader.LoadSettings(System.Configuration.ConfigurationManager.AppSettings);
            // Override with HostApplicationBuilder configuration (appsettings.json, env vars, and CLI args)
            ConfigReader.LoadSettings(builder.Configuration.AsEnumerable());

            // Read settings from external file and initialize domain singleton
            var settings = AlriVanSettings.ReadFromFile(Paths.AlriVanNotificationSettingsPath);
            // A missing or unreadable file gives null; defaults that keep the file path let the
            // app start unconfigured, which triggers the settings prompt below.
            if (settings is null)
            {
                settings = new AlriVanSettings { SettingsFilePath = Paths.AlriVanNotificationSettingsPath };
            }
            // Set before the host starts because the polling service reads Instance on every tick.
            AlriVanSettings.Instance = settings;

            // Initialize logging
            Log.Logger = LogUtils.GetLogConfiguration(Paths.AlriVanLogsPath)
                .Enrich.WithProperty("Project", "AlriVanNotificationApp")
                .CreateLogger();

            // Enable visual styles for standard Windows controls
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Create a SynchronizationContext for the UI thread to safely schedule UI updates from background services
            SynchronizationContext uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            // NotificationService takes this context from the container to move alerts onto the UI
            // thread.
            builder.Services.AddSingleton(uiContext);

            // Configure DI services via each library's extension methods
            builder.Services.AddApplicationServices();
            builder.Services.AddInfrastructureSharedServices();
            builder.Services.AddNotificationPresentationServices();

            // Hosted services start here, before any form exists, so polling can already run while
            // the settings prompt is open.
            using var host = builder.Build();
            host.StartAsync().GetAwaiter().GetResult();
            // Installed only after the hosted services started, so their awaits do not wait for a
            // message loop; the alerts reach this thread through the context NotificationService gets.
            SynchronizationContext.SetSynchronizationContext(uiContext);

            // Prompt for WinForms configuration if settings are missing
            if (string.IsNullOrWhiteSpace(AlriVanSettings.Instance.ApplicationName) ||
                string.IsNullOrWhiteSpace(AlriVanSettings.Instance.SqlServerName))
            {
                using var settingsForm = host.Services.GetRequiredService<Forms.SimpleSettingsForm>();
                // Blocks until the form closes; the tray appears afterwards whether or not
                // anything was saved.
                settingsForm.ShowDialog();
            }

            // The main thread runs the Windows Forms message loop
            using var trayContext = host.Services.GetRequiredService<NotificationTrayApplicationContext>();
            // Blocks until ExitThread is called on the context, normally from the tray's Exit
            // item.
            System.Windows.Forms.Application.Run(trayContext);

            // When Application.Run exits (tray exit), stop hosted services cleanly
            // The message loop has ended, so the stop is waited for on this thread, not posted to it.
            host.StopAsync().GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // Failures before the logger is created go to Serilog's silent default logger, so only
            // the message box reports them.
            Log.Fatal(ex, "Fatal error in AlriVan NotificationApp");
            MessageBox.Show($"Application error: {ex.Message}", "AlriVan Notification App", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            Log.CloseAndFlush();
        }
    }
}
