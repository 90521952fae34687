/*
 * Shows alert forms on the UI thread for callers on any thread, such as the polling service. Each
 * call builds a new NotificationForm, fills it and shows it non-modally. The work goes through
 * RunOnUIThread, which posts to the injected context or to the caller's current one, and runs
 * inline when there is neither.
 */
using System;
using System.Threading;
using Serilog;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Forms;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

public class NotificationService : INotificationService
{
    private readonly SynchronizationContext? _syncContext;

    /// <summary>
    /// DI supplies the SynchronizationContext singleton registered in Program; null is allowed.
    /// </summary>
    public NotificationService(SynchronizationContext? syncContext = null)
    {
        _syncContext = syncContext;
    }

    public void ShowCustomerIsMemberAlert(string message)
    {
        RunOnUIThread(() =>
        {
            var form = new NotificationForm();
            form.SetCustomerIsMemberAlert(message);
            form.Show();
        });
    }

    public void ShowNewAppointmentAlert(string message)
    {
        RunOnUIThread(() =>
        {
            var form = new NotificationForm();
            form.SetNewAppointmentAlert(message);
            form.Show();
        });
    }

    private void RunOnUIThread(Action action)
    {
        var context = _syncContext ?? SynchronizationContext.Current;

        if (context != null)
        {
            // Post is asynchronous: the caller returns before the form exists, and exceptions are
            // logged inside the callback instead of reaching the caller.
            context.Post(_ =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error displaying toast notification form");
                }
            }, null);
        }
        else
        {
            try
            {
                // With no context at all, the form is created synchronously on the calling thread
                // and any failure is logged.
                action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error displaying toast notification form on current thread");
            }
        }
    }
}
