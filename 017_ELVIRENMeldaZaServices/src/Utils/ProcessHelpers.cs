using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Security.Principal;
using System.ServiceProcess;
using ELVIREN.MeldaZa.Core.Constants;
using Serilog;

namespace ELVIREN.MeldaZa.Utils
{
    /// <summary>
    /// Starts the main app and its helpers as child processes.
    /// </summary>
    public static class ProcessHelpers
    {
        /// <summary>
        /// True when this process runs as the LocalSystem account (the Windows service).
        /// </summary>
        public static bool IsLocalSystem()
        {
            return string.Equals(WindowsIdentity.GetCurrent().Name, AppConstants.LocalSystem, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Starts the file with the arguments; with waitForProcess the call returns once the process
        /// has exited. A failure to start is logged, not thrown.
        /// </summary>
        public static void ExecuteProcess(string filename, string arguments, bool waitForProcess = true, bool useShellExecute = false)
        {
            try
            {
                Log.Debug("Starting {File} {Arguments}", filename, arguments);
                var info = new ProcessStartInfo(filename, arguments ?? string.Empty)
                {
                    UseShellExecute = useShellExecute,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
                };
                using (var process = Process.Start(info))
                {
                    if (waitForProcess)
                        process?.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to start {File} {Arguments}", filename, arguments);
            }
        }
    }

    /// <summary>
    /// Talks to the installed Windows service (AlriVanService).
    /// </summary>
    public static class ServiceUtils
    {
        public const string ServiceName = "AlriVanService";

        /// <summary>
        /// Sends a custom command (ServiceCodes) to the service; false when it is not installed or
        /// not running.
        /// </summary>
        public static bool SendCustomCommand(int command)
        {
            try
            {
                using (var controller = new ServiceController(ServiceName))
                {
                    controller.ExecuteCommand(command);
                }

                return true;
            }
            catch (Exception ex)
            {
                if (SendToConsoleHost(command))
                {
                    Log.Debug(ex, "No service manager; command {Command} went to the console host of {Service}", command, ServiceName);
                    return true;
                }
                Log.Warning(ex, "Failed to send command {Command} to {Service}", command, ServiceName);
                return false;
            }
        }

        /// <summary>
        /// Where there is no service manager (Mono), the service runs in a console host that takes
        /// commands on the port it writes to &lt;temp&gt;/AlriVanService.commands.
        /// </summary>
        private static bool SendToConsoleHost(int command)
        {
            try
            {
                var port = int.Parse(File.ReadAllText(Path.Combine(Path.GetTempPath(), ServiceName + ".commands")));
                using (var client = new TcpClient("127.0.0.1", port))
                using (var writer = new StreamWriter(client.GetStream()))
                {
                    writer.WriteLine(command);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
