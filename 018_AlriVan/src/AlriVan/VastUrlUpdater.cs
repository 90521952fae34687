using System;
using System.Configuration;
using ELVIREN.MeldaZa.Core;
using Serilog;

namespace AlriVan
{
    /// <summary>
    /// Keeps the Vast API address in the settings in line with App.config (key Vast:BaseURL), so
    /// every mode reaches the Vast server the installation is set up for.
    /// </summary>
    public class VastUrlUpdater
    {
        /// <summary>
        /// Writes the configured address into the settings when the shop uses Vast and it differs;
        /// a shop number of 0 or more replaces the settings' one, -1 keeps it.
        /// </summary>
        public bool Update(AlriVanSettings settings, int shopNumber)
        {
            var url = ConfigurationManager.AppSettings["Vast:BaseURL"];
            if (settings == null || string.IsNullOrEmpty(url) || !string.Equals(settings.ApplicationName, SMSApp.Vast.ToString()))
            {
                return false;
            }

            var changed = false;
            if (!string.Equals(settings.VastURL, url, StringComparison.OrdinalIgnoreCase))
            {
                Log.Information("Vast url changed from {Old} to {New}", settings.VastURL, url);
                settings.VastURL = url;
                changed = true;
            }

            if (shopNumber >= 0 && settings.VastShopNumber != shopNumber)
            {
                settings.VastShopNumber = shopNumber;
                changed = true;
            }

            if (changed)
            {
                settings.Save();
            }

            return changed;
        }
    }
}
