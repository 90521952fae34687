/*
 * Registers the infrastructure services: a typed HTTP client for the web API, whose sub-services
 * are exposed on their own, and one shop data-access object per database type. The client is set
 * up from static ConfigReader values each time the factory builds an AlriVanWebService. The API
 * key and Basic credentials are added as default headers only when their settings are present.
 * Each shop data-access object is built here, once, with the provider factory that matches its
 * key.
 */
using Microsoft.Extensions.DependencyInjection;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Shared.Services;
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;
using ELVIREN.MeldaZa.Infrastructure.ShopManagement.DataAccess;
using System;
using System.Text;

namespace ELVIREN.MeldaZa.Infrastructure.Shared
{
    public static class DependencyInjection
    {
        #region Methods

        public static IServiceCollection AddInfrastructureSharedServices(this IServiceCollection services)
        {
            // Web API via IWebService
            services.AddHttpClient<IWebService, AlriVanWebService>((sp, http) =>
            {
                // new Uri throws if ApiHost is not a valid absolute URI, and it does so when the
                // client is built, not at registration.
                http.BaseAddress = new Uri(ConfigReader.ApiHost);
                http.Timeout = TimeSpan.FromMinutes(60);

                // With an empty key, no X-Api-Key header is sent.
                if (!string.IsNullOrEmpty(ConfigReader.ApiKey))
                {
                    http.DefaultRequestHeaders.TryAddWithoutValidation("X-Api-Key", ConfigReader.ApiKey);
                }

                // Both the username and the password must be non-empty, or no Authorization header
                // is added.
                if (!string.IsNullOrEmpty(ConfigReader.ApiUsername) && !string.IsNullOrEmpty(ConfigReader.ApiPassword))
                {
                    // For example, "a:b" gives the ASCII bytes 61 3A 62, which encode to "YTpi".
                    // Characters outside ASCII become '?' before encoding.
                    var plainTextBytes = Encoding.ASCII.GetBytes(ConfigReader.ApiUsername + ":" + ConfigReader.ApiPassword);
                    var basicAuth = Convert.ToBase64String(plainTextBytes);
                    http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", "Basic " + basicAuth);
                }
            });

            // Each resolution resolves IWebService and returns its property, so the service type
            // registered is the property's declared type.
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Appointments);
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Rsp);
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Sms);
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Settings);
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Lookups);
            services.AddTransient(sp => sp.GetRequiredService<IWebService>().Vendors);

            // Shop databases, keyed by the DatabaseType that IShopDbResolver looks up
            services.AddKeyedSingleton<IShopDataAccess>(DatabaseType.MSSQL, new DbShopDataAccess(DatabaseType.MSSQL, System.Data.SqlClient.SqlClientFactory.Instance));
            // These instances are created now, not on first use, and each key's one instance is
            // shared by every consumer.
            services.AddKeyedSingleton<IShopDataAccess>(DatabaseType.OleDb, new DbShopDataAccess(DatabaseType.OleDb, System.Data.OleDb.OleDbFactory.Instance));
            services.AddKeyedSingleton<IShopDataAccess>(DatabaseType.ODBC, new DbShopDataAccess(DatabaseType.ODBC, System.Data.Odbc.OdbcFactory.Instance));
            services.AddKeyedSingleton<IShopDataAccess>(DatabaseType.Firebird, new DbShopDataAccess(DatabaseType.Firebird, FirebirdSql.Data.FirebirdClient.FirebirdClientFactory.Instance));

            return services;
        }

        #endregion
    }
}
