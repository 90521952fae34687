/*
 * Picks an appointment sync implementation from the configured application name.
 * IsSyncAppointmentSupported and Create recognise the same three enum names by exact,
 * case-sensitive string comparison, so a caller can check support before creating. Create never
 * returns null: an empty or unrecognised name gets the silent service.
 */
using System;
using ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract.Service;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public static class AppointmentSyncServiceFactory
    {
        public static bool IsSyncAppointmentSupported(string appName)
        {
            if (string.IsNullOrEmpty(appName))
            {
                return false;
            }

            if (appName.Equals(SMSApp.Quarovel1.ToString())
                || appName.Equals(SMSApp.Vast.ToString())
                || appName.Equals(SMSApp.TRACS.ToString()))
            {
                return true;
            }

            return false;
        }

        public static IAppointmentSyncService Create(AlriVanSettings settings)
        {
            var appName = settings.ApplicationName;
            if (string.IsNullOrEmpty(appName))
            {
                return new SilentAppointmentSyncService();
            }

            if (appName.Equals(SMSApp.Quarovel1.ToString()))
            {
                return new MitchelClientV2(
                    settings);
            }

            if (appName.Equals(SMSApp.Vast.ToString()))
            {
                return new VastClient(
                    settings);
            }
            
            if (appName.Equals(SMSApp.TRACS.ToString()))
            {
                return new TracsClient(
                    settings);
            }

            // Any name outside the three supported ones lands here, matching a false result from
            // IsSyncAppointmentSupported.
            return new SilentAppointmentSyncService();
        }
    }
}
