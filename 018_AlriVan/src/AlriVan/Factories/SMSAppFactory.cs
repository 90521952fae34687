/*
 * Builds vendor-specific services for a named shop application. It picks the repository and
 * service types by comparing the name with the string form of the SMSApp values Vast,
 * MitchelOnDemand and TracsSQL. Each factory keeps the last name, the last connection string and
 * the last instance it built in static fields, and returns that same instance while both inputs
 * stay the same. The settings overloads only read the application name and SQL connection string
 * and delegate. A null, empty or unrecognised name yields null.
 */
using System;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Services;
using RestSharp;

namespace AlriVan.Factories
{
    public static class ShopMessageServiceFactory
    {
        /// <summary>
        /// Static cache shared by every caller of this class in the process; it holds one entry, so
        /// alternating between two apps rebuilds the service on each switch.
        /// </summary>
        private static IShopMessageService lastShopService;
        private static string lastAppName;
        private static string lastConnectionString;

        public static IShopMessageService Create(AlriVanSettings settings)
        {
            return Create(settings.ApplicationName, settings.GetSqlConnectionString());
        }

        public static IShopMessageService Create(string appName, string connectionString)
        {
            if (string.IsNullOrEmpty(appName))
            {
                return null;
            }
            // string.Equals is ordinal and case-sensitive, so "vast" does not match Vast; two null
            // connection strings count as equal.
            if (string.Equals(appName, lastAppName)
                && string.Equals(connectionString, lastConnectionString)
                && lastShopService != null)
            {
                return lastShopService;
            }

            lastAppName = appName;
            lastConnectionString = connectionString;
            // Cleared before the branches, so an unrecognised name leaves no stale service. A
            // repeat call with the same unknown name fails the null check above and ends at the
            // final return null again.
            lastShopService = null;

            if (string.Equals(appName, SMSApp.Vast.ToString()))
            {
                var repairRepo = new VastRepairOrderRepository(connectionString);
                // The membership repository talks to a REST endpoint at the configured base URL;
                // only the repair order repository uses the SQL connection string.
                var membershipRepo = new MembershipApiRepository(new RestClient(AlriVan.Utils.ConfigReaderUtils.MembershipApi2BaseURL));
                var vendorMessageService = new VastShopMessageService(membershipRepo, repairRepo);

                lastShopService = vendorMessageService;
                return vendorMessageService;
            }

            if (string.Equals(appName, SMSApp.MitchelOnDemand.ToString()))
            {
                var repairRepo = new MitchelRepairOrderRepository(connectionString);
                var membershipRepo = new MembershipApiRepository(new RestClient(AlriVan.Utils.ConfigReaderUtils.MembershipApi2BaseURL));
                var vendorMessageService = new MitchelShopMessageService(membershipRepo, repairRepo);

                lastShopService = vendorMessageService;
                return vendorMessageService;
            }

            if (string.Equals(appName, SMSApp.TracsSQL.ToString()))
            {
                var repairRepo = new TracsSQLRepairOrderRepository(connectionString);
                var membershipRepo = new MembershipApiRepository(new RestClient(AlriVan.Utils.ConfigReaderUtils.MembershipApi2BaseURL));
                var vendorMessageService = new TracsSQLShopMessageService(membershipRepo, repairRepo);

                lastShopService = vendorMessageService;
                return vendorMessageService;
            }

            // Reached for any name other than the three recognised apps; the remembered name and
            // connection string are still updated.
            return null;
        }
    }

    public static class UniqueDataServiceFactory
    {
        private static IUniqueDataService lastUniqueDataService;
        private static string lastAppName;
        private static string lastConnectionString;
        public static IUniqueDataService Create(AlriVanSettings settings)
        {
            return Create(settings.ApplicationName, settings.GetSqlConnectionString());
        }

        /// <summary>
        /// Capability checks only compare names and build nothing. Repair order notifications apply
        /// to all three apps, while member number updates and appointment notifications apply to
        /// Vast alone.
        /// </summary>
        public static bool IsRepairOrderNotificationSupported(string appName)
        {
            return string.Equals(appName, SMSApp.MitchelOnDemand.ToString())
                || string.Equals(appName, SMSApp.TracsSQL.ToString())
                || string.Equals(appName, SMSApp.Vast.ToString());
        }

        public static bool IsUpdateMemberNumberInDatabaseSupported(string appName)
        {
            return string.Equals(appName, SMSApp.Vast.ToString());
        }

        public static bool IsAppointmentNotificationSupported(string appName)
        {
            return string.Equals(appName, SMSApp.Vast.ToString());
        }

        /// <summary>
        /// Same caching scheme as ShopMessageServiceFactory.Create, but with its own fields, so the
        /// two factories cache independently. Each branch pairs a repair order repository and an
        /// appointment repository over the same connection string inside a UniqueDataService.
        /// </summary>
        public static IUniqueDataService Create(string appName, string connectionString)
        {
            if (string.IsNullOrEmpty(appName))
            {
                return null;
            }
            if (string.Equals(appName, lastAppName)
                && string.Equals(connectionString, lastConnectionString)
                && lastUniqueDataService != null)
            {
                return lastUniqueDataService;
            }

            lastAppName = appName;
            lastConnectionString = connectionString;
            // Reset for the same reason as in the shop message factory: a failed match must not
            // return the previous app's service.
            lastUniqueDataService = null;

            if (string.Equals(appName, SMSApp.MitchelOnDemand.ToString()))
            {
                var repairOrderRepo = new MitchelRepairOrderRepository(connectionString);
                var appointmentRepo = new MitchelAppointmentRepository(connectionString);
                var uniqueDataService = new UniqueDataService(repairOrderRepo, appointmentRepo);

                lastUniqueDataService = uniqueDataService;
                return uniqueDataService;
            }

            if (string.Equals(appName, SMSApp.TracsSQL.ToString()))
            {
                var repairOrderRepo = new TracsSQLRepairOrderRepository(connectionString);
                var appointmentRepo = new TracsAppointmentRepository(connectionString);
                var uniqueDataService = new UniqueDataService(repairOrderRepo, appointmentRepo);

                lastUniqueDataService = uniqueDataService;
                return uniqueDataService;
            }

            if (string.Equals(appName, SMSApp.Vast.ToString()))
            {
                var repairOrderRepo = new VastRepairOrderRepository(connectionString);
                var appointmentRepo = new VastAppointmentRepository(connectionString);
                var uniqueDataService = new UniqueDataService(repairOrderRepo, appointmentRepo);

                lastUniqueDataService = uniqueDataService;
                return uniqueDataService;
            }

            // Unrecognised names return null, so callers must check before use.
            return null;
        }
    }
}
