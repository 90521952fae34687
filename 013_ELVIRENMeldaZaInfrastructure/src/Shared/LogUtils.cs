/*
 * Builds the Serilog configuration for the application and holds two private helpers that read
 * machine network details. GetLogConfiguration logs Debug and above and adds context, machine,
 * user, IP, MAC, version and account enrichers. It writes each event both to a Seq server and to a
 * rolling text file at the path given.
 */
using ELVIREN.MeldaZa.Infrastructure.Shared.Logging;
using ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers;
using Serilog;
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ELVIREN.MeldaZa.Infrastructure.Shared
{
    #region Class: LogUtils

    public static class LogUtils
    {
        #region Methods
        public static LoggerConfiguration GetLogConfiguration(string filePath)
        {
            // A file rolls daily or on reaching 4 × 1024 × 1024 = 4,194,304 bytes, and only the
            // newest 31 files are kept.
            return new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.FromLogContext()
                .Enrich.WithMachineName()
                .Enrich.WithEnvironmentUserName()
                .Enrich.With<IPAddressEnricher>()
                .Enrich.With<MacAddressEnricher>()
                .Enrich.With<VersionEnricher>()
                .Enrich.WithAccountId()
                .WriteTo.Seq("https://logs.example", apiKey: "<SEQ_API_KEY>")
                .WriteTo.File(path: filePath, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}", rollingInterval: RollingInterval.Day, fileSizeLimitBytes: 4 * 1024 * 1024, rollOnFileSizeLimit: true, retainedFileCountLimit: 31);
        }

        private static string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            string sMacAddress = string.Empty;
            // An adapter with no physical address leaves the string empty, so the next one is
            // tried. The result is the first non-empty address, or empty if none has one.
            foreach (NetworkInterface adapter in nics)
            {
                if (sMacAddress == String.Empty)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            return sMacAddress;
        }

        private static string GetLocalIPAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                // Keeps only IPv4 addresses and joins them with ';'. Any failure in the DNS lookup
                // yields "NA".
                return string.Join(";", host.AddressList.Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                        .Select(x => x.ToString()));
            }
            catch
            {
                return "NA";
            }
        }
        #endregion
    }

    #endregion
}
