using ELVIREN.MeldaZa.Application.ShopManagement.Constants;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Resolves the appropriate IShopProcessor implementation based on the SMSApp identifier.
    /// </summary>
    public interface IShopProcessorResolver
    {
        /// <summary>
        /// Selects the processor whose SupportedApp equals app.
        /// </summary>
        IShopProcessor Resolve(SMSApp app);
        IShopProcessor Resolve(string appName);
    }
}
