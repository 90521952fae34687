using System.Data;
using System.Linq;
using ELVIREN.MeldaZa.Core;

namespace AlriVan.App_Code
{
    /// <summary>
    /// Picks the reader of the shop management system named in the settings, with the same
    /// groups of systems as the settings screen's connection test, and returns the records of one
    /// table (ImpStatement is the statement or the column list the web API holds for it).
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

            if (Is(app, SMSApp.TransamDemo, SMSApp.Transam, SMSApp.MicrobizQA, SMSApp.AutoFluentWpf))
            {
                return AllSystemsMaxPro.GetAllSystemsMaxProData(query, settings.SourceConnectionString, tableName);
            }

            if (Is(app, SMSApp.EasyRO))
            {
                return EasyRO.GetEasyROData(query, settings.SourceConnectionString, tableName);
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
