/*
 * Adds a chainable WithAccountId step to Serilog's enrichment configuration.
 */
using AlriVan.Models;
using Serilog.Configuration;
using System;

namespace Serilog
{
    /// <summary>
    /// Logging extensions. 
    /// https://github.com/serilog/serilog/wiki/Getting-Started
    /// </summary>
    public static class LoggingExtensions
    {
        public static LoggerConfiguration WithAccountId(this LoggerEnrichmentConfiguration enrich)
        {
            // Fails fast on a null receiver, since an extension method can be called on null.
            if (enrich == null) throw new ArgumentNullException("enrich");
            return enrich.With<AccountIdEnricher>();
        }
    }
}
