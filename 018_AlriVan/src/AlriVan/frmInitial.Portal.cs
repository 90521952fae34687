using System;
using System.Data;
using AlriVan.Extensions;

namespace AlriVan
{
    public partial class frmInitial
    {
        partial void CompleteMatchedOrders()
        {
            FormRSPScrapeExtensions.LoadFieldMappings();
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
