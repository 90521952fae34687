/*
 * Adds an "IP" property to Serilog events that holds the machine's IPv4 addresses. The value is
 * looked up on the first event, and the resulting property is cached in the enricher and reused
 * for later events. AddPropertyIfAbsent leaves any IP property already on an event untouched.
 */
using Serilog.Core;
using Serilog.Events;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers
{
    public class IPAddressEnricher: ILogEventEnricher
    {
        private LogEventProperty _cachedProperty;

        public const string IPAddressPropertyName = "IP";
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
           
            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));
            
        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            // The cache is never reset, so address changes after the first event are not
            // reflected.
            if (_cachedProperty == null)
                _cachedProperty = CreateProperty(propertyFactory);

            return _cachedProperty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory)
        {
            var ipAddress = GetLocalIPAddress();
            return propertyFactory.CreateProperty(IPAddressPropertyName, ipAddress);
        }
        private static string GetLocalIPAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                // Keeps only InterNetwork (IPv4) addresses and joins them with ";". A host with no
                // IPv4 address gives an empty string.
                return string.Join(";",host.AddressList.Where(x => x.AddressFamily == AddressFamily.InterNetwork).Select(x => x.ToString()));
            }
            catch
            {
                // Any failure while resolving the host name yields "NA" instead of throwing during
                // logging.
                return "NA";
            }
            
        }
    }
}
