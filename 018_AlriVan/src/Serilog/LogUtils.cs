/*
 * Holds a Serilog configuration builder and two internal host lookups: the first MAC address and
 * the local IPv4 addresses.
 */
using FirebirdSql.Data.FirebirdClient;
using AlriVan.Models;
using ELVIREN.MeldaZa.Core.Enrichers;
using ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers;
using Serilog;
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Serilog
{
    /// <summary>
    /// https://github.com/serilog/serilog/wiki/Getting-Started
    /// </summary>
    public static class LogUtils
    {
        /// <summary>
        /// Returns an unbuilt configuration that logs Debug and above, adds context, machine, user,
        /// account, IP, MAC and version properties, and writes to Seq and to a file; the caller
        /// still has to create the logger from it.
        /// </summary>
        public static LoggerConfiguration GetLogConfiguration(string filePath)
        {
            // The Seq sink buffers up to 100000 events, and the file rolls each day and also when
            // it reaches 4194304 bytes (4 MiB).
            return new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.FromLogContext()
                .Enrich.WithMachineName()
                .Enrich.WithEnvironmentUserName()
                .Enrich.WithAccountId()
                .Enrich.With<IPAddressEnricher>()
                .Enrich.With<MacAddressEnricher>()
                .Enrich.With<VersionEnricher>()
                .WriteTo.Seq(
                    serverUrl: "https://logs.example",
                    apiKey: "YOUR_SEQ_API_KEY",
                    queueSizeLimit: 100000
                )
                .WriteTo.File(
                    filePath,
                    fileSizeLimitBytes: 4194304,
                    rollingInterval: RollingInterval.Day,
                    rollOnFileSizeLimit: true
                );
        }

        internal static string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;
            foreach (NetworkInterface adapter in nics)
            {
                // Only the first adapter with a non-empty physical address is kept; an adapter
                // with an empty address lets the search go on, and having no adapters gives an
                // empty string.
                if (sMacAddress == String.Empty)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            return sMacAddress;
        }

        internal static string GetLocalIPAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                return string.Join(";", host.AddressList.Where(x => x.AddressFamily == AddressFamily.InterNetwork).Select(x => x.ToString()));
            }
            catch
            {
                return "NA";
            }
        }
    }
}
