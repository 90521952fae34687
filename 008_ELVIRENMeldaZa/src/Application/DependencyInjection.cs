/*
 * Registers the application's shop services in a Microsoft dependency-injection container, each
 * with scoped lifetime. The two resolvers go in under their interfaces. Each processor type is
 * registered twice: once unkeyed as its concrete type, and once keyed as IShopProcessor under the
 * string form of one or more SMSApp members. A keyed lookup with an app name therefore yields the
 * processor mapped here. Several names map to one type, so the returned processor's SupportedApp
 * can name a different app than the key used to fetch it.
 */
using Microsoft.Extensions.DependencyInjection;
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Tracs;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Yes;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Lankar;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.SimplyGenius;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.AlriVanWinWork;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Advantage;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Odbc;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops.Sybase;

namespace ELVIREN.MeldaZa.Application
{
    public static class DependencyInjection
    {
        /// <summary>
        /// Uses plain Add semantics rather than TryAdd, so calling this twice duplicates every
        /// descriptor, and a single-service resolve then returns the last registration.
        /// </summary>
        public static void AddApplicationServices(this IServiceCollection services)
		{
			// Core ADO.NET Database Access
			services.AddScoped<IShopDbResolver, ShopDbResolver>();
			services.AddScoped<IShopProcessorResolver, ShopProcessorResolver>();

            // Default Base Processor
            services.AddScoped<StandardShopProcessor>();

            // Register Tracs Processor (Requires file transfer)
            services.AddKeyedScoped<IShopProcessor, TracsShopProcessor>(SMSApp.Tracs.ToString());
            // The keyed IShopProcessor registration and this unkeyed concrete registration are
            // separate descriptors, so resolving both in one scope gives two distinct instances.
            services.AddScoped<TracsShopProcessor>();

			// Yes
			services.AddScoped<YesShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.YesSoftware.ToString());

			// YesSoftware variants
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.Motorware.ToString());
			// Keys come from Enum.ToString, which is the member name, so renaming an SMSApp member
			// changes the key string callers must pass. These alias keys all yield a processor
			// whose SupportedApp is YesSoftware.
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.InvoMax.ToString());
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.AutoShopWriter.ToString());
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.AutomotiveRepairShop.ToString());
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.PTMShop.ToString());
			services.AddKeyedScoped<IShopProcessor, YesShopProcessor>(SMSApp.AutoGenius.ToString());

			// Lankar
			services.AddScoped<LankarShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, LankarShopProcessor>(SMSApp.Lankar.ToString());

			// SimplyGenius
			services.AddScoped<SimplyGeniusShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, SimplyGeniusShopProcessor>(SMSApp.SimplyGenius.ToString());

			// AlriVanWinWork variants
			services.AddScoped<AlriVanWinWorkShopProcessor>();
			// BayMasters, VastAccess and MotorShop share the AlriVanWinWork processor's base
			// behavior.
			services.AddKeyedScoped<IShopProcessor, AlriVanWinWorkShopProcessor>(SMSApp.AlriVanWinWork.ToString());
			// Each of these keys resolves an AlriVanWinWorkShopProcessor that reports
			// AlriVanWinWork as its SupportedApp, whichever key fetched it.
			services.AddKeyedScoped<IShopProcessor, AlriVanWinWorkShopProcessor>(SMSApp.BayMasters.ToString());
			services.AddKeyedScoped<IShopProcessor, AlriVanWinWorkShopProcessor>(SMSApp.VastAccess.ToString());
			services.AddKeyedScoped<IShopProcessor, AlriVanWinWorkShopProcessor>(SMSApp.MotorShop.ToString());

			// AllSystems Max variants
			services.AddScoped<AllSystemsMaxShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, AllSystemsMaxShopProcessor>(SMSApp.AllSystemsMax.ToString());
			services.AddKeyedScoped<IShopProcessor, AllSystemsMaxShopProcessor>(SMSApp.AllSystemsMaxPro.ToString());
			services.AddKeyedScoped<IShopProcessor, AllSystemsMaxShopProcessor>(SMSApp.AutoFluent.ToString());

			// EasyRO
			services.AddScoped<EasyROShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, EasyROShopProcessor>(SMSApp.EasyRO.ToString());

			// TireMaster
			services.AddScoped<TireMasterShopProcessor>();
			services.AddKeyedScoped<IShopProcessor, TireMasterShopProcessor>(SMSApp.TireMaster.ToString());
        }
    }
}
