using System.Data;
using System.IO;
using System.Linq;
using ELVIREN.MeldaZa.Core;

namespace AlriVan.App_Code
{
    /// <summary>
    /// Picks the reader of the shop management system named in the settings, with the same
    /// groups of systems as the settings screen's connection test, reading the connection the
    /// screen saves for them, and returns the records of one table (ImpStatement is the statement
    /// or the column list the web API holds for it).
    /// </summary>
    public static class ShopData
    {
        public static DataTable GetRecords(AlriVanSettings settings, string query, string tableName, string destinationTable)
        {
            var app = (settings.ApplicationName ?? string.Empty).Replace(" ", string.Empty);

            if (Is(app, SMSApp.Tracs))
            {
                return Tracs.GetTracsData(query, Tracs.GetTracsConnection(), tableName);
            }

            // With "Use as connection string" ticked the connection box is kept in
            // SourceConnectionString; else the MySQL test keeps the string it built from the
            // separate fields (server, port, database, user, password) in ConnectionString.
            if (Is(app, SMSApp.TransamDemo, SMSApp.Transam, SMSApp.MicrobizQA, SMSApp.AutoFluentWpf))
            {
                return AllSystemsMaxPro.GetAllSystemsMaxProData(query, settings.FilePathIsConnectionString ? settings.SourceConnectionString : settings.ConnectionString, tableName);
            }

            if (Is(app, SMSApp.EasyRO))
            {
                return EasyRO.GetEasyROData(query, settings.ConnectionString, tableName);
            }

            if (Is(app, SMSApp.AllSystemsMax))
            {
                return AllSystemsMax.GetAllSystemsMaxData(query, settings.SourceConnectionString, tableName);
            }

            if (Is(app, SMSApp.TireMaster))
            {
                return TireMaster.GetTireMasterData(query, settings.ConnectionString, tableName);
            }

            if (Is(app, SMSApp.AutoTracker))
            {
                return AutoTracker.GetAutoTrackerData(query, settings.SourceConnectionString, tableName);
            }

            if (Is(app, SMSApp.Yes, SMSApp.YesSoftware, SMSApp.CarsDpcMS))
            {
                return Yes.GetYesSoftwareData(query, Yes.GetYesSoftwareConnection(), tableName);
            }

            if (Is(app, SMSApp.TPS, SMSApp.Eagle, SMSApp.EvoHS, SMSApp.AutoRepairBoss, SMSApp.GaragePartnerPro))
            {
                return TPSData.GetTPSData(settings.ConnectionString, tableName, query);
            }

            if (Is(app, SMSApp.CIS))
            {
                return CIS.GetCISData(query, tableName, settings.ConnectionString);
            }

            if (Is(app, SMSApp.FENSALIXOne))
            {
                return FENSALIXOne.GetFENSALIXOneData(settings.ConnectionString, query, tableName);
            }

            if (Is(app, SMSApp.QuickBook, SMSApp.CASECrm))
            {
                return QuickBook.GetQuickBookData(settings.ConnectionString, query, tableName);
            }

            if (Is(app, SMSApp.ShopPro))
            {
                return ShopPro.GetShopProData(settings.ConnectionString);
            }

            if (Is(app, SMSApp.MeimekeCRM))
            {
                return MeinekeMKey.GetMeinekeMKeyData(Path.Combine(settings.FilePath, settings.FilePathDBName ?? string.Empty));
            }

            // The SQL Server systems, one or several databases.
            return SQLDataAccess.GetDataFromServer(query, settings.GetSqlConnectionString());
        }

        private static bool Is(string appName, params SMSApp[] apps)
        {
            return apps.Any(app => app.ToString() == appName);
        }
    }
}
