using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.AlriVanWinWork
{
    /// <summary>
    /// AlriVan WinWork-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class AlriVanWinWorkShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// The registration maps AlriVanWinWork and several other app keys to this one processor.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.AlriVanWinWork;
    }
}
