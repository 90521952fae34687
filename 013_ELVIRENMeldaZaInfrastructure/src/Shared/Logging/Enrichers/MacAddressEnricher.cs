/*
 * Adds a "MacAddress" property to Serilog events that holds a physical address from the machine's
 * network interfaces. The property is built on the first event, cached in the instance and reused
 * afterwards. Events that already have the property keep their own value.
 */
using Serilog.Core;
using Serilog.Events;
using System.Net.NetworkInformation;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers
{
    public class MacAddressEnricher: ILogEventEnricher
    {
        private LogEventProperty _cachedProperty;

        // PropertyName will appear in the enriched log events.
        public const string MacAddressPropertyName = "MacAddress";
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {

            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));

        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            // Built once on first use; later interface changes are not picked up.
            if (_cachedProperty == null)
                _cachedProperty = CreateProperty(propertyFactory);

            return _cachedProperty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory)
        {
            var macAddress = GetMACAddress();
            return propertyFactory.CreateProperty(MacAddressPropertyName, macAddress);
        }
        private static string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            string sMacAddress = string.Empty;
            // The loop visits every interface but assigns only while sMacAddress is still empty.
            // An interface with no physical address gives "" and the next one is tried, so the
            // result is the first non-empty address.
            foreach (NetworkInterface adapter in nics)
            {
                if (sMacAddress == string.Empty)// only return MAC Address from first card
                {
                    adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            // Empty when no interface reports a physical address.
            return sMacAddress;
        }
    }
}
