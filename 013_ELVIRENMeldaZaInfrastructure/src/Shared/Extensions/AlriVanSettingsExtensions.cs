using ELVIREN.MeldaZa.Domain.Options;
using Serilog;
using System;
using System.Data.SqlClient;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Extensions
{
    /// <summary>
    /// Helpers for building the shop database connection from AlriVanSettings.
    /// </summary>
    public static class AlriVanSettingsExtensions
    {
        /// <summary>
        /// Inside the connection string, there can be an initial catalog; if the initial catalog is empty,
        /// set the initial catalog to the database in the configuration
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static string GetSqlConnectionString(this AlriVanSettings settings)
        {
            try
            {
                // Throws on a malformed connection string, which is caught below and turned into
                // an empty result.
                var builder = new SqlConnectionStringBuilder(settings.SourceConnectionString);
                if(string.IsNullOrEmpty(builder.InitialCatalog) && !string.IsNullOrEmpty(settings.SourceDBName))
                {
                    builder.InitialCatalog = settings.SourceDBName;
                    // Writes the completed string back into the settings, so later calls see the
                    // catalog already set.
                    settings.SourceConnectionString = builder.ConnectionString;
                }
                return builder.ConnectionString;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to get connection string");
                // Callers get an empty string on failure and must check for it before opening a
                // connection.
                return string.Empty;
            }
        }
    }
}
