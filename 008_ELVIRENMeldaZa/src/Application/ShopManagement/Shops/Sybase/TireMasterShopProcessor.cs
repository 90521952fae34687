using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Sybase
{
    /// <summary>
    /// TireMaster-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class TireMasterShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// TireMaster uses the base behavior; this value identifies which app the processor serves.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.TireMaster;
    }
}
