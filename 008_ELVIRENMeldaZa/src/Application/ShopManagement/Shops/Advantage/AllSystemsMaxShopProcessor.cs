using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Advantage
{
    /// <summary>
    /// AllSystems Max-specific shop processor.
    /// Uses standard processing for column handling and query construction.
    /// </summary>
    public class AllSystemsMaxShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// The registration also maps AllSystemsMaxPro and AutoFluent keys to this processor.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.AllSystemsMax;
    }
}
