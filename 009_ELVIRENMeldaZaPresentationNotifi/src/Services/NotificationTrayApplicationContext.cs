/*
 * Runs the app as a tray icon with a menu for settings, a test alert, the logs folder and exit.
 * Program passes it to Application.Run, so it lives as long as the message loop. At most one
 * settings form is open at a time, and a later request reuses it. Exit hides the icon, asks the
 * host to stop and ends the loop, after which Program waits for the host to stop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Forms;
using Serilog;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

public class NotificationTrayApplicationContext : ApplicationContext
{
    private readonly IServiceProvider _serviceProvider;
    private readonly IHostApplicationLifetime _lifetime;
    private readonly INotificationService _notificationService;
    private readonly NotifyIcon _trayIcon;
    private readonly ContextMenuStrip _contextMenu;
    /// <summary>
    /// Null while no settings form is open; the form's FormClosed handler resets it.
    /// </summary>
    private SimpleSettingsForm? _activeSettingsForm;
    /// <summary>
    /// Makes ExitApplication run its cleanup only once.
    /// </summary>
    private bool _isExiting = false;

    public NotificationTrayApplicationContext(
        IServiceProvider serviceProvider,
        IHostApplicationLifetime lifetime,
        INotificationService notificationService)
    {
        _serviceProvider = serviceProvider;
        _lifetime = lifetime;
        _notificationService = notificationService;

        // Build ContextMenuStrip
        _contextMenu = new ContextMenuStrip();

        var settingsItem = new ToolStripMenuItem("Settings...")
        {
            Font = new Font(_contextMenu.Font, FontStyle.Bold)
        };
        settingsItem.Click += (s, e) => ShowSettingsForm();

        var testNotificationItem = new ToolStripMenuItem("Test Notification");
        testNotificationItem.Click += (s, e) => TestNotification();

        var openLogsItem = new ToolStripMenuItem("Open Logs Folder");
        openLogsItem.Click += (s, e) => OpenLogsFolder();

        var exitItem = new ToolStripMenuItem("Exit");
        exitItem.Click += (s, e) => ExitApplication();

        _contextMenu.Items.Add(settingsItem);
        _contextMenu.Items.Add(testNotificationItem);
        _contextMenu.Items.Add(openLogsItem);
        _contextMenu.Items.Add(new ToolStripSeparator());
        _contextMenu.Items.Add(exitItem);

        // Load standard .ico icon
        Icon appIcon = AppIconHelper.GetAppIcon();

        // Visible is true, so the icon appears as soon as Program resolves this context, before
        // Application.Run starts.
        _trayIcon = new NotifyIcon
        {
            Icon = appIcon,
            Text = "AlriVan Notification App",
            ContextMenuStrip = _contextMenu,
            Visible = true
        };

        // Show Settings on double click
        _trayIcon.DoubleClick += (s, e) => ShowSettingsForm();
    }

    public void ShowSettingsForm()
    {
        try
        {
            // An open form is restored and focused instead of opening a second one.
            if (_activeSettingsForm != null && !_activeSettingsForm.IsDisposed)
            {
                _activeSettingsForm.WindowState = FormWindowState.Normal;
                _activeSettingsForm.BringToFront();
                _activeSettingsForm.Activate();
                return;
            }

            // The form is registered as transient, so every new open builds a fresh form.
            _activeSettingsForm = _serviceProvider.GetRequiredService<SimpleSettingsForm>();
            // Clearing the field on close lets the next request create a form; the IsDisposed
            // check also covers a form disposed without this handler running.
            _activeSettingsForm.FormClosed += (s, e) => _activeSettingsForm = null;
            _activeSettingsForm.Show();
            _activeSettingsForm.BringToFront();
            _activeSettingsForm.Activate();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to display Settings form");
        }
    }

    private void TestNotification()
    {
        try
        {
            // Goes through the same service as real alerts, so it also tests the posting to the UI
            // thread.
            _notificationService?.ShowCustomerIsMemberAlert("Test Customer is an active AAA Member on Repair Order #1001.");
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to send test notification");
        }
    }

    private void OpenLogsFolder()
    {
        try
        {
            var path = Paths.LogsDirectory;
            // Creates the folder first so the shell has something to open before any log has been
            // written.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // UseShellExecute lets the shell open the directory path in the default file manager.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = path,
                UseShellExecute = true
            });
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to open logs directory");
        }
    }

    public void ExitApplication()
    {
        if (_isExiting)
            return;

        // Set before cleanup, so a second Exit click while closing returns at once.
        _isExiting = true;

        try
        {
            if (_activeSettingsForm != null && !_activeSettingsForm.IsDisposed)
            {
                _activeSettingsForm.Close();
            }

            if (_trayIcon != null)
            {
                _trayIcon.Visible = false;
                _trayIcon.Dispose();
            }

            // Signals the host's lifetime; Program then stops the hosted services after
            // Application.Run returns.
            _lifetime?.StopApplication();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error during application exit");
        }

        // Runs even if the cleanup threw, so the message loop always ends.
        ExitThread();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The tray icon may already have been disposed by ExitApplication; the settings form
            // may already be closed.
            _trayIcon?.Dispose();
            _contextMenu?.Dispose();
            _activeSettingsForm?.Dispose();
        }
        base.Dispose(disposing);
    }
}
