using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// The settings screen's tests of the chosen shop management system; this generation's copy of
    /// the newer generation's SMSAppExtensions.
    /// </summary>
    public static class SMSAppExtensions
    {
        /// <summary>
        /// Systems treated as online-only. IsOnlineSms compares the app name against each entry's
        /// enum name, exactly and case-sensitively.
        /// </summary>
        public static readonly List<SMSApp> OnlineShops = new List<SMSApp>
        {
            SMSApp.AllDataOnline,
            SMSApp.AutoLeap,
            SMSApp.AutoRepairManagerOnline,
            SMSApp.Autosoft,
            SMSApp.DealerBuilt,
            SMSApp.DominionVUE,
            SMSApp.MaxxTraxxCloud,
            SMSApp.PBS,
            SMSApp.ReynoldsAndReynolds,
            SMSApp.ShopMonkey,
            SMSApp.Tekion,
            SMSApp.Tekmetric,
            SMSApp.VastOnline,
            SMSApp.IdentifixOnline,
            SMSApp.QuarovelOnline,
        };
        /// <summary>
        /// True when the app name selects the given app or any one of the extra apps. A null or
        /// empty apps array just means only the first app is checked.
        /// </summary>
        public static bool IsInSelection(this SMSApp app, string appName, params SMSApp[] apps)
        {
            // The placeholder text of an empty picker counts as no selection, so nothing matches
            // it, not even a call that lists no apps.
            if (string.IsNullOrEmpty(appName) || appName.Equals("-- Select App --"))
            {
                return false;
            }
            if (app.IsSelected(appName))
            {
                return true;
            }
            foreach (var enumApp in apps)
            {
                if (enumApp.IsSelected(appName))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsOnlineSms(this string appName)
        {
            if (string.IsNullOrEmpty(appName) || appName.Equals("-- Select App --"))
            {
                return false;
            }
            foreach (var app in OnlineShops)
            {
                if (appName.Equals(app.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Some enum names can't hold the spaces or dots that the shown names have. For those apps
        /// the name is changed before comparing. For example, "AlriVan Quarovel 5.9" becomes
        /// "AlriVanQuarovel5_9". Every other app must match its enum name exactly.
        /// </summary>
        public static bool IsSelected(this SMSApp app, string appName)
        {
            switch (app)
            {
                case SMSApp.AlriVanQuarovel5_9:
                    // Spaces are removed first and then dots become underscores, so a name with
                    // both still reaches the enum form.
                    appName = appName.Replace(" ", "").Replace(".", "_");
                    break;
                case SMSApp.AutomotiveExperts:
                case SMSApp.BayMasters:
                case SMSApp.LankarSQL:
                case SMSApp.RWDataTransfer:
                case SMSApp.BayMastersSQL:
                case SMSApp.AutoShopWriter:
                case SMSApp.AutomotiveRepairShop:
                case SMSApp.RWSQL:
                case SMSApp.VastSQL:
                case SMSApp.SocialMediaReviewSyncApp:
                case SMSApp.Identifix:
                case SMSApp.MeinekeMKeyExcelFileUpload:
                case SMSApp.MkeySQL:
                    appName = appName.Replace(" ", "");
                    break;
            }
            return appName.Equals(app.ToString());
        }
    }
}
