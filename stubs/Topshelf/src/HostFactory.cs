// Stand-in for Topshelf's HostFactory (Topshelf is not served): instead of a Windows service it
// runs the service in the console. It constructs and starts the service, passes each number read
// from standard input (one a line) to the service as a custom command, and stops the service on
// Ctrl+C or at the end of input. In place of the service manager, it also takes custom commands
// (a number a line) on a port of 127.0.0.1 that it writes to <temp>/<service name>.commands.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
            void Command(string line)
            {
                if (int.TryParse(line?.Trim(), out var code))
                {
                    log($"Custom command {code}");
                    service.CustomCommand(code);
                }
            }
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    Command(line);
                }
                stopRequested.Set();
            }) { IsBackground = true };
            reader.Start();

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var portFile = Path.Combine(Path.GetTempPath(), configurator.ServiceName + ".commands");
            File.WriteAllText(portFile, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    try
                    {
                        using (client)
                        using (var lines = new StreamReader(client.GetStream()))
                        {
                            Command(lines.ReadLine());
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();

            stopRequested.WaitOne();
            listener.Stop();
            File.Delete(portFile);
            Console.CancelKeyPress -= onCancel;
            log($"Stopping {configurator.DisplayName ?? configurator.ServiceName}");
            return service.Stop() ? TopshelfExitCode.Ok : TopshelfExitCode.AbnormalExit;
        }
    }
}
