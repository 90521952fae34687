using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Enrichers;
using Serilog.Core;
using Serilog.Events;

namespace AlriVan.Models
{
    /// <summary>Adds the shop's account id from the current settings to every log event.</summary>
    public class AccountIdEnricher : PropertyEnricher
    {
        public const string AccountIdPropertyName = "AccountId";

        public AccountIdEnricher() : base(AccountIdPropertyName, () => AlriVanSettings.Instance?.AccountID)
        {
        }
    }

    /// <summary>Adds the local IPv4 addresses ("IP"), looked up once.</summary>
    public class IPAddressEnricher : ILogEventEnricher
    {
        private LogEventProperty _property;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(_property ?? (_property = propertyFactory.CreateProperty("IP", GetLocalIPAddress())));
        }

        private static string GetLocalIPAddress()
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

    /// <summary>Adds the first network adapter's MAC address ("MAC"), looked up once.</summary>
    public class MacAddressEnricher : ILogEventEnricher
    {
        private LogEventProperty _property;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(_property ?? (_property = propertyFactory.CreateProperty("MAC",
                NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault() ?? string.Empty)));
        }
    }
}
