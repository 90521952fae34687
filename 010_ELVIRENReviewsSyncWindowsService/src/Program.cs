/*
 * Starts the review sync as a Windows service through Topshelf, after setting up a console Serilog
 * logger at Debug level that tags each event with the application name. Topshelf builds a
 * CronJobWindowsService and passes its start, stop and custom command events to that object. The
 * service runs as LocalSystem under the name AlriVanReviewsService. The host's exit code becomes
 * the process exit code. Exceptions thrown while the host runs are logged, and exceptions that
 * escape any thread are logged as fatal.
 */
using System;
using ELVIREN.ReviewsSync.WindowsService.CronJobs;
using Serilog;
using Topshelf;

namespace ELVIREN.ReviewsSync.WindowsService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.WithProperty("Application", "AlriVanReviewsService")
                .WriteTo.Console()
                .CreateLogger();

            // Registered before the host starts, so exceptions on any thread are logged before the
            // process ends.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            try
            {
                // Run blocks until the service stops or the command-line action ends, and then
                // returns the exit code.
                var exitCode = HostFactory.Run(x =>
                {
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

                    x.SetDescription("Windows service that syncs the account's reviews");
                    x.SetDisplayName("AlriVan Reviews Sync Service");
                    x.SetServiceName("AlriVanReviewsService");

                    x.UseSerilog();
                });

                // If an exception reaches the catch below, this line is skipped and the exit code
                // keeps its default of 0.
                Environment.ExitCode = (int)exitCode;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to start service");
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Fatal(e.ExceptionObject as Exception, "Unknown error occurred");
        }
    }
}
