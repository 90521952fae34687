/*
 * Gives Serilog's enrichment configuration a WithAccountId call that registers AccountIdEnricher.
 */
using ELVIREN.MeldaZa.Infrastructure.Shared.Logging.Enrichers;
using ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects;
using Serilog;
using Serilog.Configuration;
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Logging
{
    public static class LoggingExtensions
    {
        public static LoggerConfiguration WithAccountId(
            this LoggerEnrichmentConfiguration enrich)
        {
            // A null receiver fails when logging is configured rather than later.
            if (enrich == null)
            {
                throw new ArgumentNullException(nameof(enrich));
            }

            return enrich.With<AccountIdEnricher>();
        }
    }
}
