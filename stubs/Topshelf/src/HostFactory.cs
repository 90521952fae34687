// Stand-in for Topshelf's HostFactory (Topshelf is not served): instead of a Windows service it
// runs the service in the console. It constructs and starts the service, passes each number read
// from standard input (one a line) to the service as a custom command, and stops the service on
// Ctrl+C or at the end of input.
using System;
using System.Threading;

namespace Topshelf
{
    public static class HostFactory
    {
        private class ConsoleHostControl : HostControl
        {
        }

        public static TopshelfExitCode Run(Action<HostConfigurator> configure)
        {
            var configurator = new HostConfigurator();
            configure(configurator);
            var log = configurator.Logger;
            if (configurator.ServiceFactory == null)
            {
                log("No service was configured");
                return TopshelfExitCode.AbnormalExit;
            }

            var service = configurator.ServiceFactory(configurator, new ConsoleHostControl());
            log($"Starting {configurator.DisplayName ?? configurator.ServiceName}");
            if (!service.Start())
            {
                log("The service failed to start");
                return TopshelfExitCode.AbnormalExit;
            }

            var stopRequested = new ManualResetEvent(false);
            ConsoleCancelEventHandler onCancel = (sender, e) =>
            {
                e.Cancel = true;
                stopRequested.Set();
            };
            Console.CancelKeyPress += onCancel;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    if (int.TryParse(line.Trim(), out var code))
                    {
                        log($"Custom command {code}");
                        service.CustomCommand(code);
                    }
                }
                stopRequested.Set();
            }) { IsBackground = true };
            reader.Start();

            stopRequested.WaitOne();
            Console.CancelKeyPress -= onCancel;
            log($"Stopping {configurator.DisplayName ?? configurator.ServiceName}");
            return service.Stop() ? TopshelfExitCode.Ok : TopshelfExitCode.AbnormalExit;
        }
    }
}
