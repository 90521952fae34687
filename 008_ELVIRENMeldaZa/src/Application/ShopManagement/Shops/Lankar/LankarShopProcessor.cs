using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Lankar
{
    /// <summary>
    /// Lankar-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class LankarShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// Lankar gets the base query building and insert behavior with no overrides.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.Lankar;
    }
}
