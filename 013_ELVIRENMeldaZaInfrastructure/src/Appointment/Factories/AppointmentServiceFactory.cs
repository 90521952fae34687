/*
 * Picks the appointment service for an application name and keeps only the most recent one in
 * static fields that every caller in the process shares. The settings overload reads the name and
 * the SQL connection string, then hands off to the string overload. That overload reuses the
 * cached service, builds a new one, or returns nothing.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Repositories;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Services;
using ELVIREN.MeldaZa.Infrastructure.Shared.Extensions;
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Factories
{
    public static class AppointmentServiceFactory
    {
        private static IAppointmentService lastAppointmentService;
        private static string lastAppName;
        private static string lastConnectionString;

        /// <summary>
        /// Uses an ordinal, case-sensitive match against the text of SMSApp.VAST, which is the same
        /// test Create uses to decide whether to build the Vast service.
        /// </summary>
        public static bool IsNotificationSupported(string appName)
        {
            if (string.Equals(appName, SMSApp.VAST.ToString())) return true;
            return false;

        }

        public static IAppointmentService Create(AlriVanSettings settings)
        {
            string appName = settings.ApplicationName;
            string connectionString = settings.GetSqlConnectionString();

            return Create(appName, connectionString);
        }

        public static IAppointmentService Create(string appName, string connectionString)
        {
            // A null or empty name returns null and leaves the cache untouched.
            if (string.IsNullOrEmpty(appName)) return null;
            // A cache hit needs both strings to equal the last call. For example, VAST with cs1
            // twice returns one instance, but VAST with cs2 and then cs1 builds two new ones.
            if (string.Equals(appName, lastAppName) && string.Equals(connectionString, lastConnectionString) && lastAppointmentService != null) return lastAppointmentService;

            lastAppName = appName;
            lastConnectionString = connectionString;
            if (string.Equals(appName, SMSApp.VAST.ToString()))
            {
                VastAppointmentRepository repository = new VastAppointmentRepository(connectionString);
                VastAppointmentService apptService = new VastAppointmentService(repository);
                lastAppointmentService = apptService;
                return apptService;
            }
            else
            {
                lastAppointmentService = new EmptyAppointmentService();
                return lastAppointmentService;
            }
        }
    }
}
