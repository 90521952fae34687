/*
 * Adds a named property to Serilog events, taking its value from a caller-supplied delegate that
 * is called on every event. The last value and the property built from it are cached, and a new
 * property is created only when the delegate's result changes. A null result is logged as "NA".
 */
using Serilog.Core;
using Serilog.Events;
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers
{
    /// <summary>
    /// Enrich log events with a property.
    /// </summary>
    public class PropertyEnricher: ILogEventEnricher
    {
        private LogEventProperty _cachedProperty;

        public readonly string PropertyName;
        /// <summary>
        /// Public and writable, so the value source can be swapped after construction. It is called
        /// on every Enrich call.
        /// </summary>
        public Func<string> GetValue;

        /// <summary>
        /// Starts as "", so a first value of "" equals it and takes the else branch below.
        /// </summary>
        private string _previous = string.Empty;

        /// <summary>
        /// Construct a <see cref="PropertyEnricher"/>.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        /// <param name="getValue">Value of the property.</param>
        public PropertyEnricher(string name, Func<string> getValue)
        {
            PropertyName = name;
            this.GetValue = getValue;

        }
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(GetLogEventProperty(propertyFactory));
        }
        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            // Example: the first event returns "A", which differs from "", so the property is
            // built and cached. The next "A" returns the cached property unchanged. A later "B"
            // rebuilds it.
            var val = GetValue() ?? "NA";
            if (_cachedProperty == null || !string.Equals(_previous, val))
            {
                if (!string.Equals(_previous, val))
                {
                    _previous = val;
                    _cachedProperty = CreateProperty(propertyFactory, PropertyName, val);
                    return _cachedProperty;
                }
                else
                {
                    // Reached only when nothing is cached yet and the value equals _previous, for
                    // example a first value of "".
                    _cachedProperty = CreateProperty(propertyFactory, PropertyName, val);
                }
            }
            return _cachedProperty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory, string name, string value)
        {
            return propertyFactory.CreateProperty(name, value);
        }
    }
}
