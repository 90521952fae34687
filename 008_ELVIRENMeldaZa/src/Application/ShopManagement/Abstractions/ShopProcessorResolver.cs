/*
 * Picks the processor for a shop app. A processor registered in the DI container under the app's
 * name is used if one exists; otherwise the shared StandardShopProcessor is returned. An enum
 * value is first turned into its member name.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Implementation of IShopProcessorResolver that uses
    /// the DI container to resolve the correct IShopProcessor.
    /// </summary>
    internal class ShopProcessorResolver : IShopProcessorResolver
    {
        private readonly IServiceProvider _sp;

        public ShopProcessorResolver(IServiceProvider sp) => _sp = sp;

        public IShopProcessor Resolve(SMSApp app) => Resolve(app.ToString());

        public IShopProcessor Resolve(string appName)
        {
            // A null or empty name returns null instead of the standard processor.
            if (string.IsNullOrEmpty(appName)) return null;
            var keyedService = _sp.GetKeyedService<IShopProcessor>(appName);
            if (keyedService != null) return keyedService;
            return _sp.GetService<StandardShopProcessor>();
        }
    }
}
