/*
 * Maps shop-management app names to the database technology their data is read with, and defines
 * the small result types that data transfers report with. FromAppName tests the string against
 * SMSApp enum member names one group after another and returns the type of the first group that
 * matches. FromSMSApp sends an enum value through the same path by using its name.
 * TransferProgressReport carries a percentage and an optional message. DataTransferResult
 * instances are built through the Succeeded and Failed factories.
 */
using System;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Centralizes mapping from SMSApp app-name strings to DatabaseType.
    /// </summary>
    public static class DatabaseTypeMapper
    {
        /// <summary>
        /// Comparison is exact and case-sensitive against enum member names. For example,
        /// "ROWriterSQL" gives MSSQL, but "rowritersql" or a name with spaces falls through every
        /// test to Unknown.
        /// </summary>
        public static DatabaseType FromAppName(string appName)
        {
            // A null or empty name returns Unknown before any comparison is made.
            if (string.IsNullOrEmpty(appName)) return DatabaseType.Unknown;

            // Closely named apps can land in different groups. For example, ROWriterSQL and
            // TracsSQL map to MSSQL here, while ROWriter maps to MDB and Tracs maps to Firebird
            // further down.
            if (appName == Constants.SMSApp.ROWriterSQL.ToString() ||
                appName == Constants.SMSApp.RWSQL.ToString() ||
                appName == Constants.SMSApp.LankarSQL.ToString() ||
                appName == Constants.SMSApp.BayMastersSQL.ToString() ||
                appName == Constants.SMSApp.TracsSQL.ToString() ||
                appName == Constants.SMSApp.MkeySQL.ToString() ||
                appName == Constants.SMSApp.Quarovel.ToString() ||
                appName == Constants.SMSApp.AlriVanAllData.ToString() ||
                appName == Constants.SMSApp.FastTrack.ToString() ||
                appName == Constants.SMSApp.MaxxTraxx.ToString() ||
                appName == Constants.SMSApp.Identifix.ToString())
                return DatabaseType.MSSQL;

            // VastSQL alone maps to Vast; VastAccess falls to the OleDb group below.
            if (appName == Constants.SMSApp.VastSQL.ToString())
                return DatabaseType.Vast;

            if (appName == Constants.SMSApp.ShopController.ToString() ||
                appName == Constants.SMSApp.ROWriter.ToString() ||
                appName == Constants.SMSApp.RWDataTransfer.ToString() ||
                appName == Constants.SMSApp.AutomotiveExperts.ToString() ||
                appName == Constants.SMSApp.Infinity.ToString() ||
                appName == Constants.SMSApp.MyRepairShop.ToString() ||
                appName == Constants.SMSApp.AlriVanQuarovelV5_9.ToString())
                return DatabaseType.MDB;

            if (appName == Constants.SMSApp.Tracs.ToString())
                return DatabaseType.Firebird;

            if (appName == Constants.SMSApp.YesMongo.ToString())
                return DatabaseType.MongoDB;

            if (appName == Constants.SMSApp.TireMaster.ToString())
                return DatabaseType.Sybase;

            // Any of these three names returns Advantage.
            if (appName == Constants.SMSApp.AllSystemsMax.ToString() ||
                appName == Constants.SMSApp.AllSystemsMaxPro.ToString() ||
                appName == Constants.SMSApp.AutoFluent.ToString())
                return DatabaseType.Advantage;

            if (appName == Constants.SMSApp.EasyRO.ToString())
                return DatabaseType.ODBC;

            // Access-style sources read through OLE DB. This group includes BayMasters and Lankar,
            // whose SQL variants matched MSSQL above.
            if (appName == Constants.SMSApp.YesSoftware.ToString() ||
                appName == Constants.SMSApp.Motorware.ToString() ||
                appName == Constants.SMSApp.InvoMax.ToString() ||
                appName == Constants.SMSApp.AutoShopWriter.ToString() ||
                appName == Constants.SMSApp.AutomotiveRepairShop.ToString() ||
                appName == Constants.SMSApp.PTMShop.ToString() ||
                appName == Constants.SMSApp.AutoGenius.ToString() ||
                appName == Constants.SMSApp.Lankar.ToString() ||
                appName == Constants.SMSApp.SimplyGenius.ToString() ||
                appName == Constants.SMSApp.AlriVanWinWork.ToString() ||
                appName == Constants.SMSApp.BayMasters.ToString() ||
                appName == Constants.SMSApp.VastAccess.ToString() ||
                appName == Constants.SMSApp.MotorShop.ToString())
                return DatabaseType.OleDb;

            if (appName == Constants.SMSApp.NavexV2.ToString() ||
                appName == Constants.SMSApp.Navex.ToString() ||
                appName == Constants.SMSApp.AutoTraker.ToString())
                return DatabaseType.FoxPro;

            if (appName == Constants.SMSApp.TakeCharge.ToString())
                return DatabaseType.TakeCharge;

            if (appName == Constants.SMSApp.QuickBook.ToString())
                return DatabaseType.QuickBooks;

            // The apps in this group are handled as file extracts rather than direct database
            // reads.
            if (appName == Constants.SMSApp.GBMS.ToString() ||
                appName == Constants.SMSApp.ShopPro.ToString() ||
                appName == Constants.SMSApp.MeinekeMKeyExcelFileUpload.ToString() ||
                appName == Constants.SMSApp.CIS.ToString() ||
                appName == Constants.SMSApp.GaragePartnerPro.ToString() ||
                appName == Constants.SMSApp.AutoRepairBoss.ToString() ||
                appName == Constants.SMSApp.FENSALIXOne.ToString() ||
                appName == Constants.SMSApp.FENSALIXOneFileSend.ToString())
                return DatabaseType.FileExtract;

            // Any name not listed above ends here. For example, the online apps such as
            // AllDataOnline or Tekmetric all return Unknown.
            return DatabaseType.Unknown;
        }

        /// <summary>
        /// The enum member name goes through the same string comparisons, so a member and its name
        /// always map to the same type.
        /// </summary>
        public static DatabaseType FromSMSApp(Constants.SMSApp app)
            => FromAppName(app.ToString());
    }

    /// <summary>
    /// Progress report for data transfer operations.
    /// </summary>
    public class TransferProgressReport
    {
        public int Percentage { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// The percentage is stored as given; nothing here limits it to 0–100.
        /// </summary>
        public TransferProgressReport(int percentage, string message = null)
        {
            Percentage = percentage;
            Message = message;
        }
    }

    /// <summary>
    /// Result of a data transfer operation.
    /// </summary>
    public class DataTransferResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public Exception Error { get; set; }

        /// <summary>
        /// Error stays null on success.
        /// </summary>
        public static DataTransferResult Succeeded(string message = "Data transfer completed successfully")
            => new DataTransferResult { Success = true, Message = message };

        /// <summary>
        /// Error is optional, so a failed result may carry no exception; Success is the field that
        /// marks the outcome.
        /// </summary>
        public static DataTransferResult Failed(string message, Exception error = null)
            => new DataTransferResult { Success = false, Message = message, Error = error };
    }
}
