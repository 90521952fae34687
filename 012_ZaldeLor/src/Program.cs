/*
 * Entry point. It configures the global Serilog logger to write to the log path from LogUtils and
 * to the console, and logs any unhandled exception as fatal. It then runs a Topshelf host named
 * AlriVanService under LocalSystem, which constructs CronJobWindowsService and forwards start,
 * stop and custom commands to it. The host's result becomes the process exit code.
 */
using System;
using ZaldeLor.CronJobs;
using ZaldeLor.Utils;
using ELVIREN.MeldaZa.Core;
using Constants = ELVIREN.MeldaZa.Core.Constants;
using Serilog;
using Topshelf;

namespace ZaldeLor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Log.Logger = LogUtils.GetLogConfiguration(Constants.Paths.AlriVanServiceLogsPath)
                .Enrich.WithProperty("Application", "AlriVanService")
                .WriteTo.Console()
                .CreateLogger();

            // The handler only logs; the runtime still ends the process after an unhandled
            // exception.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            try
            {
                var exitCode = HostFactory.Run(x =>
                {
                    // The hosted service is CronJobWindowsService; AlriVanService is not wired into
                    // the host here.
                    x.Service<CronJobWindowsService>(service =>
                    {
                        service.ConstructUsing(s => new CronJobWindowsService());
                        service.WhenStarted((s, h) => s.Start(h));
                        service.WhenStopped((s, h) => s.Stop(h));
                        service.WhenCustomCommandReceived((tc, hc, command) =>
                        {
                            tc.CustomCommand(hc, command);
                        });
                    });

                    x.RunAsLocalSystem();

                    x.SetDescription("Windows service for AlriVan App");
                    x.SetDisplayName("AlriVan Windows Service");
                    x.SetServiceName("AlriVanService");

                    x.UseSerilog();
                });

                // HostFactory.Run returns a TopshelfExitCode enum value; converting it through its
                // own type code and casting gives its numeric value.
                Environment.ExitCode = (int)Convert.ChangeType(exitCode, exitCode.GetTypeCode());
            }
            catch (Exception ex)
            {
                // Exceptions thrown out of HostFactory.Run are only logged here, and the exit code
                // is left at its default.
                Log.Error(ex, "Failed to start service");
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) 
        {
            Log.Fatal(e.ExceptionObject as Exception, "Unknown error occurred");
        }
    }
}
