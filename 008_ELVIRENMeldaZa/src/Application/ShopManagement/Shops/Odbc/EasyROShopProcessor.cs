using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Odbc
{
    /// <summary>
    /// EasyRO-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class EasyROShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// EasyRO relies entirely on BaseShopProcessor; only the app key differs.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.EasyRO;
    }
}
