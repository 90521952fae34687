/*
 * Completes matched repair shop portal orders and opens the portal matching screen.
 * CompleteMatchedOrders logs in, loads the field mappings, then walks the orders LoadData put in
 * _rspMatch and completes each one the auto-complete check accepts. OpenPortal shows the matching
 * screen as a modal dialog owned by this form.
 */
using System;
using System.Data;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Services;
using Serilog;

namespace AlriVan
{
    public partial class frmInitial
    {
        partial void CompleteMatchedOrders()
        {
            // Logs in as the matching screen does; without a session the portal refuses the orders.
            var settings = AlriVanSettings.Instance;
            if (!new RspService(RspClient.Instance, AlriVanClient.Instance).Login(settings))
            {
                Log.Error("Failed to log in to the repair shop portal for {AccountID}; no portal order is updated", settings.AccountID);
                return;
            }

            FormRSPScrapeExtensions.LoadFieldMappings();
            // If LoadData has not run, _rspMatch is an empty table and nothing is completed.
            foreach (DataRow row in _rspMatch.Rows)
            {
                try
                {
                    if (FormRSPScrapeExtensions.CanAutoCompleteRecord(row))
                    {
                        FormRSPScrapeExtensions.MatchAndCompleteRecord(row);
                    }
                }
                catch (Exception ex)
                {
                    // A failing row is logged under the account, and the loop moves on to the next
                    // row.
                    Common.InsertRSPScrapErrorlog(ex, AlriVanSettings.Instance.AccountID);
                }
            }
        }

        partial void OpenPortal()
        {
            using (var form = new frmRSPScrape())
            {
                form.ShowDialog(this);
            }
        }
    }
}
