/*
 * Decides which shop-management app is selected and what kind it is, by comparing app names with
 * SMSApp enum member names. IsSelected normalizes the name for some apps before an exact match.
 * IsInSelection tests a group of apps through IsSelected. The overloads without a name read the
 * current one from AlriVanSettings.Instance.ApplicationName. IsOnlineSms and IsShowCompanyId check
 * the name against fixed lists. These three methods treat null, empty and "-- Select App --" as no
 * selection.
 */
using System.Collections.Generic;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Extensions
{
    public static class SMSAppExtensions
    {
        public static SMSApp[] MultipleDBSms = new[]
            {
                SMSApp.BayMasters,
                SMSApp.GBMS,
                SMSApp.VastAccess,
                SMSApp.MotorShop,
                SMSApp.Lankar,
                SMSApp.AutoRepairBoss,
                SMSApp.GaragePartnerPro
            };
        /// <summary>
        /// IsOnlineSms reads this list. Names are matched to these members exactly, without the
        /// space stripping that IsSelected applies.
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
        /// The app itself is tested first, then each extra app in order, and the first match
        /// returns true. For example, BayMasters.IsInSelection("Bay Masters", SMSApp.GBMS) strips
        /// the space for BayMasters and returns true without checking GBMS.
        /// </summary>
        public static bool IsInSelection(this SMSApp app, string appName, params SMSApp[] apps)
        {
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
                // This is an ordinal, case-sensitive match against the enum member name.
                if (appName.Equals(app.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsShowCompanyId(this string appName)
        {
            if (string.IsNullOrEmpty(appName) || appName.Equals("-- Select App --"))
            {
                return false;
            }
            // Only Autosoft and DealerBuilt return true.
            List<SMSApp> showCompanyIdApps = new List<SMSApp>() {
                SMSApp.Autosoft,
                SMSApp.DealerBuilt
            };
            foreach (var app in showCompanyIdApps)
            {
                if (appName.Equals(app.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the name currently held in settings, so an unset or placeholder name gives false.
        /// </summary>
        public static bool IsInSelection(this SMSApp app, params SMSApp[] apps)
        {
            string appName = AlriVanSettings.Instance.ApplicationName;
            return app.IsInSelection(appName, apps);
        }
        /// <summary>
        /// Some enum names can't hold the spaces or dots that the shown names have. For those apps
        /// the name is changed before comparing. For example, "AlriVan Quarovel V5.9" becomes
        /// "AlriVanQuarovelV5_9". Every other app must match its enum name exactly.
        /// </summary>
        public static bool IsSelected(this SMSApp app, string appName)
        {
            switch (app)
            {
                case SMSApp.AlriVanQuarovelV5_9:
                    appName = appName.Replace(" ", "").Replace(".", "_");
                    break;
                // For these apps only spaces are removed. For example, "Automotive Experts"
                // becomes "AutomotiveExperts" and matches.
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
            // Both the Replace calls and this Equals call are made on appName, so a null name
            // throws NullReferenceException. Only the callers above screen out null first.
            return appName.Equals(app.ToString());
        }

        /// <summary>
        /// No placeholder check is needed here, since "-- Select App --" contains '-' and can never
        /// equal an enum member name.
        /// </summary>
        public static bool IsSelected(this SMSApp app)
        {
            string appName = AlriVanSettings.Instance.ApplicationName;
            return app.IsSelected(appName);
        }
        public static bool IsAppointmentSupported(this SMSApp app)
        {
            // True for every app, whatever its value.
            return true;
        }
    }
}
