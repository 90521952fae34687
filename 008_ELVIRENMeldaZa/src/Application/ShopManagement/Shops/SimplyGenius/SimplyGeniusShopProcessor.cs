using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.SimplyGenius
{
    /// <summary>
    /// Simply Genius-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class SimplyGeniusShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// The DI registration maps the SimplyGenius key to this processor; every step comes from
		/// BaseShopProcessor unchanged.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.SimplyGenius;
    }
}
