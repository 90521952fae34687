/*
 * Adds a "Version" property to Serilog events that holds the version of the process's entry
 * assembly. The property is computed on the first event, cached in the instance and reused
 * afterwards.
 */
using Serilog.Core;
using Serilog.Events;
using System.Reflection;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers
{
    public class VersionEnricher: ILogEventEnricher
    {
        private LogEventProperty _cachedProperty;

        public const string VersionPropertyName = "Version";
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {

            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));

        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            if (_cachedProperty == null)
                _cachedProperty = CreateProperty(propertyFactory);

            return _cachedProperty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory)
        {
            // Assumes the process has a managed entry assembly, because GetEntryAssembly returns
            // null when it does not.
            var version = Assembly.GetEntryAssembly().GetName().Version.ToString();
            return propertyFactory.CreateProperty(VersionPropertyName, version);
        }
    }
}
