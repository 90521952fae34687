using System;
using System.Data;
using System.IO;
using System.Linq;
using ELVIREN.MeldaZa.Core;

namespace AlriVan.App_Code
{
    /// <summary>
    /// Picks the reader of the shop management system named in the settings, with the same
    /// groups of systems as the settings screen's connection test (where it has none, those of the
    /// newer generation's DatabaseTypeMapper), reading the connection the screen saves for them,
    /// and returns the records of one table (ImpStatement is the statement or the column list the
    /// web API holds for it).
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

            // Eagle and EvoHS have the screen's TPS test, which keeps the folder in
            // ConnectionString; the others its folder test, which keeps it in FilePath.
            if (Is(app, SMSApp.TPS, SMSApp.Eagle, SMSApp.EvoHS, SMSApp.AutoRepairBoss, SMSApp.GaragePartnerPro))
            {
                var folder = Is(app, SMSApp.Eagle, SMSApp.EvoHS) ? settings.ConnectionString : settings.FilePathIsConnectionString ? settings.SourceConnectionString : settings.FilePath;
                return TPSData.GetTPSData(folder, tableName, query);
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

            if (Is(app, SMSApp.YesMongo))
            {
                return YesMongo.GetMongoDBData(settings.ConnectionString, query, tableName);
            }

            // The settings screen's MDB group.
            if (Is(app, SMSApp.ChiefQuarovel, SMSApp.MotorsAccess, SMSApp.UCAData, SMSApp.AlriVanEZText, SMSApp.ShopWorks, SMSApp.WinTire))
            {
                return MDBDataAccess.GetMDBData(query, settings.ConnectionString, tableName);
            }

            if (Is(app, SMSApp.SimplyGenius))
            {
                return SimplyGenius.GetSimplyGeniusData(query, settings.ConnectionString, tableName);
            }

            // OleDb systems that the screen tests as files in a folder (FilePath, FilePathDBName)
            // or keeps the connection box for.
            if (Is(app, SMSApp.AlriVanWinWork, SMSApp.VastAccess))
            {
                return AlriVanWinWork.GetAlriVanWinWorkData(query, settings.FilePathIsConnectionString ? settings.SourceConnectionString : AlriVanWinWork.GetAlriVanWinWorkConnection(settings.FilePathDBName), tableName);
            }

            if (Is(app, SMSApp.Lankar))
            {
                return Lankar.GetLankerData(query, settings.FilePathIsConnectionString ? settings.SourceConnectionString : Lankar.GetLankarConnection(settings.FilePathDBName), tableName);
            }

            // FoxPro systems: a table is the .dbf file of that name in the folder.
            if (Is(app, SMSApp.Navex, SMSApp.NavexV2))
            {
                return Dbf.GetDbfData(query, Dbf.GetDatabasePath(tableName), tableName);
            }

            // The customers export, and the vehicles export for the Vehicles table.
            if (Is(app, SMSApp.GBMS))
            {
                return GBMS.GetDataSourceFromFile(string.Equals(tableName, "Vehicles", StringComparison.OrdinalIgnoreCase) ? settings.VehicelsPath : settings.FilePath);
            }

            if (Is(app, SMSApp.FENSALIXOnine))
            {
                return FENSALIXOneFileSend.ReadData(settings.AccountID, settings.FilePath);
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
