/*
 * Adds one named property to each Serilog event, taking its value from a caller-supplied function
 * on every event. The created property is cached and rebuilt only when that value changes, and a
 * null value is logged as "NA". AddPropertyIfAbsent leaves any property already on the event under
 * the same name untouched.
 */
using Serilog.Core;
using Serilog.Events;
using System;
using System.Runtime.CompilerServices;

namespace ELVIREN.MeldaZa.Core.Enrichers
{
    public class PropertyEnricher : ILogEventEnricher
    {
        /// <summary>
        /// Starts empty, so if the first value is also empty, the value-changed branch is skipped
        /// and the cache-is-null path builds the property instead.
        /// </summary>
        private string _previous = string.Empty;
        private LogEventProperty _cachedProperty;
        public readonly string PropertyName;
        public Func<string> GetValue;

        public PropertyEnricher(string name, Func<string> getValue)
        {
            PropertyName = name;
            GetValue = getValue;
        }

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));
        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            // Calls GetValue on every event, so that function runs once per log call.
            var value = GetValue() ?? "NA";
            // Rebuilds when nothing is cached or the value changed: with values "A", "A", "B", the
            // first and third events build a property and the second reuses the first.
            if (_cachedProperty == null || !string.Equals(_previous, value))
            {
                if (!string.Equals(_previous, value))
                {
                    _previous = value;
                    _cachedProperty = CreateProperty(propertyFactory, PropertyName, value);
                    return _cachedProperty;
                }

                _cachedProperty = CreateProperty(propertyFactory, PropertyName, value);
            }

            return _cachedProperty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory, string name, string value)
        {
            return propertyFactory.CreateProperty(name, value);
        }
    }
}
