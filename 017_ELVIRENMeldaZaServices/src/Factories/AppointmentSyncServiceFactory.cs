/*
 * Chooses an appointment sync implementation by comparing the configured application name,
 * case-sensitively, against three SMSApp names.
 */
using System;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Services.AppointmentSyncService;

namespace ELVIREN.MeldaZa.Services.Factories
{
    public static class AppointmentSyncServiceFactory
    {
		/// <summary>
		/// Returns true for exactly the names that Create maps to a concrete client, so the two
		/// methods must be changed together.
		/// </summary>
		public static bool IsSyncAppointmentSupported(string appName)
		{
			if (string.IsNullOrEmpty(appName))
            {
				return false;
            }
			else if (appName.Equals(SMSApp.MitchelClient.ToString()) || appName.Equals(SMSApp.VastClient.ToString()) || appName.Equals(SMSApp.TracsClient.ToString()))
            {
				return true;
            }
			else return false;
		}

		/// <summary>
		/// Null, empty or unrecognised names fall back to SilentAppointmentSyncService rather than
		/// throwing.
		/// </summary>
		public static IAppointmentSyncService Create(AlriVanSettings settings)
        {
	        var appName = settings.ApplicationName;
	        if (string.IsNullOrEmpty(appName))
	        {
				return new SilentAppointmentSyncService();
	        }
			else if (appName.Equals(SMSApp.MitchelClient.ToString()))
			{
				return new MitchelClientV2(settings);
			}
			else if (appName.Equals(SMSApp.VastClient.ToString()))
			{
				return new VastClient(settings);
			}
			else if (appName.Equals(SMSApp.TracsClient.ToString()))
			{
				return new TracsClient(settings);
			}
			return new SilentAppointmentSyncService();
		}
    }
}
