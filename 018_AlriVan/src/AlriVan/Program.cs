/*
 * Entry point of a Windows Forms tool that either shows its UI or runs a one-shot command chosen
 * by the first argument. Main sets up logging, applies the one-time settings migration and
 * OverrideWithExcel, and refuses UI modes under Local System. It then uses SingleInstance to hand
 * AutoSendRecords and ArgReloadSettings to an already running instance instead of running them
 * again. A process that continues updates the URLs, and RunApplication checks connectivity and
 * dispatches on args[0], with SingleInstance.Stop and a log flush always at the end. Global
 * handlers log unhandled exceptions and, when online, report them.
 */
namespace AlriVan
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;

    using ELVIREN.MeldaZa.Core;
    using ELVIREN.MeldaZa.Application.Shared.Services;
    using ELVIREN.MeldaZa.Data;
    using ELVIREN.MeldaZa.Services;
    using ELVIREN.MeldaZa.Domain.Constants;
    using ELVIREN.MeldaZa.Utils;
    using ZaldeLor.Extensions;
    using AlriVan.Models;
    using AlriVan.Services;

    using Serilog;
    using Serilog.Context;
    using Serilog.Events;
    using Serilog.Core;
    using Serilog.Enrichers;

    using ELVIREN.MeldaZa.Data.Responses;
    using System.Net.Security;
    using System.Net.Http;

    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the main thread for its UI and
        /// COM-based dialogs.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Logging is configured first so every later step, including the settings migration,
            // can write to the log.
            Log.Logger = LogUtils.GetLogConfiguration(ELVIREN.MeldaZa.Core.Constants.Paths.AlriVanLogsPath)
                .Enrich.WithProperty("Project", "MeldaZa")
                .CreateLogger();

            // This runs before OverrideWithExcel and before any mode is chosen, so every launch,
            // command or UI, sees the migrated day settings.
            ChangesForAutoUpdaterAfterRODate();
            AlriVanSettings.Instance.OverrideWithExcel();

            // No argument or KeepAlive means the UI would be shown. Only those modes stop here
            // under Local System; other commands may continue under that account.
            if (args.Length == 0 || args[0].Equals("KeepAlive", StringComparison.OrdinalIgnoreCase))
            {
                if (ProcessHelpers.IsLocalSystem())
                {
                    Log.Information("UI cannot be run by Local System");
                    return;
                }
            }

            LocalRecords.Instance.TestConnection();
            // The handlers are registered before SingleInstance.Start and Application.Run, so
            // exceptions on the UI thread reach GlobalThreadExceptionHandler.
            HandleGlobalException();

            // Start returns false when another instance is already running. In that case some
            // commands are handed over or dropped, and any first argument not matched below falls
            // through and runs in this process as well.
            if (!SingleInstance.Start(args))
            {
                Log.Verbose("Application already started. Use running program");

                // If this is the default behavior, means someone double clicks on the icon
                if (args.Length == 0)
                {
                    SingleInstance.ShowFirstInstance();
                    return;
                }
                else 
                {
                    if (args[0].Equals("AutoSendRecords", StringComparison.OrdinalIgnoreCase))
                    {
                        Log.Verbose("Application already starting. Using running program");

                        // AutoSendRecords is signalled to the running instance by recreating this
                        // file. Any old copy is deleted first so the write always produces a fresh
                        // file, and SetFileAllowAcl is applied to it before this process exits.
                        var autosendEventFile = ELVIREN.MeldaZa.Core.Constants.Paths.AutoSendFilePath;
                        if (File.Exists(autosendEventFile))
                        {
                            File.Delete(autosendEventFile);
                        }

                        File.WriteAllText(autosendEventFile, "");
                        FileService.SetFileAllowAcl(autosendEventFile);
                        return;
                    }
                    else if (args[0].Equals("ArgReloadSettings", StringComparison.OrdinalIgnoreCase))
                    {
                        Log.Verbose("Reloading settings. Using running program");
                        SingleInstance.PerformReloadSettings();
                        return;
                    }
                    else if (args[0].Equals("KeepAlive", StringComparison.OrdinalIgnoreCase))
                    {
                        // KeepAlive with an instance already running ends here without doing
                        // anything.
                        return;
                    }
                }
            }
            else 
            {
                // As the first instance, ArgReloadSettings has nothing to reload, so the process
                // exits before running any mode.
                if (args.Length != 0 && args[0].Equals("ArgReloadSettings", StringComparison.OrdinalIgnoreCase))
                {                    
                    return;
                }
            }

            Log.Verbose("Running new program");

            // This runs for every mode that reaches this point, before RunApplication checks
            // connectivity.
            var urlUpdater = new VastUrlUpdater();
            urlUpdater.Update(AlriVanSettings.Instance, -1);

            try
            {
                RunApplication(args);
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Unknown error");
            }
            finally
            {                
                // Stop runs even when RunApplication throws; that exception is only logged, never
                // rethrown.
                SingleInstance.Stop(args);
                Log.CloseAndFlush();
            }
        }

        /// <summary>
        /// A one-time migration: a positive AutoUpdateAfterRODate is copied into the inbound,
        /// in-progress and referred-days settings, then set to 0 and saved so later launches skip
        /// it. For example, 30 becomes 30 in all three settings and 0 in AutoUpdateAfterRODate.
        /// Zero or negative values change nothing.
        /// </summary>
        private static void ChangesForAutoUpdaterAfterRODate()
        {
            if (AlriVanSettings.Instance.AutoUpdateAfterRODate > 0)
            {
                AlriVanSettings.Instance.AutoUpdateAfterRODateInbound = AlriVanSettings.Instance.AutoUpdateAfterRODate;
                AlriVanSettings.Instance.AutoUpdateAfterRODateInProgress = AlriVanSettings.Instance.AutoUpdateAfterRODate;
                AlriVanSettings.Instance.ReferredDays = AlriVanSettings.Instance.AutoUpdateAfterRODate;

                // Reset this value, so that it wont run again
                AlriVanSettings.Instance.AutoUpdateAfterRODate = 0;
                AlriVanSettings.Instance.Save();
            }
        }

        /// <summary>
        /// The AppDomain event catches exceptions on any thread; Application.ThreadException
        /// catches those on the Windows Forms UI thread.
        /// </summary>
        private static void HandleGlobalException()
        {
            AppDomain.CurrentDomain.UnhandledException += GlobalUnhandledExceptionHandler;
            Application.ThreadException += GlobalThreadExceptionHandler;
            Application.ApplicationExit += Application_ApplicationExit;
        }

        private static void UnhandledExHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Log.Fatal(args.ExceptionObject as Exception, "Unhandled error occurred");
            if (!Common.CheckInternetConnectionExistOrNot(true))
            {
                return;
            }

            var exception = (Exception)args.ExceptionObject;
            if (!string.IsNullOrWhiteSpace(exception.Message) && Common.CheckInternetConnectionExistOrNot(true))
            {
                Common.ErrorLog(exception.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);

                if (!string.IsNullOrEmpty(AlriVanSettings.Instance.ApplicationName) && !string.IsNullOrEmpty(AlriVanSettings.Instance.AccountID))
                {
                    Common.SendEmailTOClient(AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID, exception.Message);
                }
            }
        }

        /// <summary>
        /// Logs the fatal error first. Only when online, and only for a non-blank message, it
        /// records the message via ErrorLog and sends it to the client by email. The cast requires
        /// ExceptionObject to be an Exception.
        /// </summary>
        private static void GlobalUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Fatal(e.ExceptionObject as Exception, "Unhandled exception occurred.");

            if (!Common.CheckInternetConnectionExistOrNot(true))
            {
                return;
            }

            Exception o = null;
            o = (Exception)e.ExceptionObject;
            if (!string.IsNullOrWhiteSpace(o.Message) && Common.CheckInternetConnectionExistOrNot(true))
            {
                Common.ErrorLog(o.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                Common.SendEmailTOClient(AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID, o.Message);
            }
        }

        /// <summary>
        /// UI-thread exceptions are not logged locally here. When online, a non-blank message goes
        /// to ErrorLog and MainApp is then started. When offline, the method returns before
        /// anything is launched.
        /// </summary>
        private static void GlobalThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            if (!Common.CheckInternetConnectionExistOrNot(true))
            {
                return;
            }

            Exception o = null;
            o = e.Exception;
            if (!string.IsNullOrWhiteSpace(o.Message) && Common.CheckInternetConnectionExistOrNot(true))
            {
                Common.ErrorLog(o.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }

            ProcessHelpers.ExecuteProcess(PrerequistesConstants.MainApp, string.Empty, false, true);
        }

        /// <summary>
        /// Offline, or with the web API down, no mode runs at all; the logger is flushed here and
        /// again in Main's finally block.
        /// </summary>
        private static void RunApplication(string[] args)
        {
            if (!Common.CheckInternetConnectionExistOrNot(false) || !Common.CheckWebApiWorkingOrNot())
            {
                Log.Debug("No Internet or web api is not working");
                Log.CloseAndFlush();
                return;
            }

            // In UI modes the form runs with a Load handler that minimizes it, and the form is
            // disposed once the message loop ends.
            if (args.Length == 0 || args[0].Equals("KeepAlive", StringComparison.OrdinalIgnoreCase))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var initial = new frmInitial(false, false);
                try
                {
                    initial.Load += FormLoaded_OpenAsMinimized;
                    Application.Run(initial);
                }
                finally
                {
                    initial.Dispose();
                }
            }
            else if (args[0].Equals("AutoSendRecords", StringComparison.OrdinalIgnoreCase))
            {
                // Command modes create frmInitial without a message loop and call its methods
                // directly.
                Log.Debug("Executing AutoSendRecords");
                var rspFrom = new frmInitial();
                rspFrom.PerformAutoSend();
                Log.Debug("Executing AutoSendRecords successful");
                return;
            }
            else if (args[0].Equals("UpdateRSP", StringComparison.OrdinalIgnoreCase))
            {
                var rspFrom = new frmInitial();

                // LoadData is called with a null sender and null event args to fill the form's
                // data before UpdateRSPExternally runs.
                rspFrom.LoadData(null, null);
                rspFrom.UpdateRSPExternally();
                return;
            }
            else if (args[0].Equals("MonitorServerInstance", StringComparison.OrdinalIgnoreCase))
            {
                var monitorService = new SQLServerInstanceMonitorService(AlriVanSettings.Instance);
                // Only supported apps get their connection updated; for any other app the check is
                // just logged.
                if (monitorService.IsAppSupported())
                {
                    Log.Debug("Checking sql server instance changes");
                    monitorService.UpdateConnection();
                    Log.Debug("Checking sql server instance changes");
                }
                else
                {
                    Log.Debug("App not supported for Monitor SQL server changes");
                }
            }
            else if (args[0].Equals("CheckVersion", StringComparison.OrdinalIgnoreCase))
            {

                try
                {
                    // AccountId and Version are attached to every log event inside these using
                    // blocks. The scrap-log entry is written before the settings sync, so the run
                    // is recorded even if the sync throws.
                    using (LogContext.PushProperty("AccountId", AlriVanSettings.Instance.AccountID))
                    using (LogContext.PushProperty("Version", ELVIREN.MeldaZa.Core.Constants.ProductInfo.Version))
                    {
                        Log.Debug("Running automatic version check");

                        // Log first to know version auto check was ran
                        AlriVanClient.Instance.InsertScrapErrorLogs("Automatic version check");

                        // Synchronize upon running checkversion
                        AlriVanClient.Instance.SyncAlriVanSettings();
                    }
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Failed to send auto version");
                }
            }
            else if (args[0].Equals("FixFileSecurity", StringComparison.OrdinalIgnoreCase))
            {
                // As in the other command branches, errors are logged and not rethrown, so the
                // process still exits normally.
                try
                {
                    FileService.FixFileSecurityIssues();                    
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Failed to update file security");
                }
            }
            else if (args[0].Equals("AutoManageRspPassword", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var rspService = new RspService(RspClient.Instance, AlriVanClient.Instance);
                    rspService.Login(AlriVanSettings.Instance);
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Failed to update file security");
                }
            }
            else if (args[0].Equals("ChangeShopStatus", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    // args[1] must hold an integer text such as "1". A missing argument or
                    // non-numeric text throws, which is caught and logged below, so the shop
                    // status is not changed.
                    var status = Convert.ToInt32(args[1]);

                    var rspService = new RspService(RspClient.Instance, AlriVanClient.Instance);
                    rspService.ChangeShopStatus(AlriVanSettings.Instance, status, out var currentStatus);
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "Failed to update file security");
                }
            }
        }

        /// <summary>
        /// The handler detaches itself before minimizing, so any later Load event does not minimize
        /// the form again.
        /// </summary>
        private static void FormLoaded_OpenAsMinimized(object sender, EventArgs e)
        {
            ((frmInitial)sender).Load -= FormLoaded_OpenAsMinimized;
            ((frmInitial)sender).OpenAsMinimized();
        }

        /// <summary>
        /// Flushes the log when the Windows Forms application exits; Main's finally block flushes
        /// it again afterwards.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            Log.Information("Application closed");
            Log.CloseAndFlush();
        }
    }
}
