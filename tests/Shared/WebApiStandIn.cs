// Starts the web API stand-in (stubs/WebApiServer) for the test projects that call it; they build
// four folders below the repository root.
using System;
using System.Diagnostics;
using System.IO;

namespace StandInSupport
{
    internal static class WebApiStandIn
    {
        /// <summary>
        /// Starts it on the port with the seed file (and the store file, when one is given) and
        /// returns once it listens: the line it writes then.
        /// </summary>
        public static Process Start(int port, string seed, string dataFile = null)
        {
            var exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/WebApiServer/bin/Debug/WebApiServer.exe"));
            var data = dataFile == null ? string.Empty : $" --data \"{dataFile}\"";
            var process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{seed}\"{data}") { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
            return process;
        }
    }
}
