/*
 * Attaches the running program's version to each Serilog event under the name "Version". The
 * property is built once, on the first event, and the same instance is reused after that; events
 * that already carry a Version property keep their own.
 */
using ELVIREN.MeldaZa.Core.Constants;
using Serilog.Core;
using Serilog.Events;
using System.Runtime.CompilerServices;

namespace ELVIREN.MeldaZa.Core.Enrichers
{
    public class VersionEnricher : ILogEventEnricher
    {
        public const string VersionPropertyName = "Version";
        private LogEventProperty _cachedProperty;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));
        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            // ProductInfo.Version cannot change while the process runs, so caching it with no
            // change check is enough.
            if (_cachedProperty == null)
            {
                _cachedProperty = CreateProperty(propertyFactory);
            }

            return _cachedProperty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory)
        {
            return propertyFactory.CreateProperty(VersionPropertyName, ProductInfo.Version);
        }
    }
}
