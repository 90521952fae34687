using System.Configuration;

namespace FENSALIX.Common.DomainObjects.Tests
{
    /// <summary>
    /// The settings of App.config, all read before the first SOAP call: under Mono the web
    /// services stack replaces the configuration system once a proxy has run.
    /// </summary>
    internal static class TestSettings
    {
        public static readonly string ProcurementServiceUrl = ConfigurationManager.AppSettings["procurementServiceUrl"];
        public static readonly string RepairOrderServiceUrl = ConfigurationManager.AppSettings["adpDmsServiceRepairOrderServiceUrl"];
        public static readonly string CustomerVehicleSearchExtractUrl = ConfigurationManager.AppSettings["adpDmsCustomerVehicleSearchExtractUrl"];
        public static readonly string RepairOrderDetailExtractUrl = ConfigurationManager.AppSettings["adpDmsServiceRepairOrderDetailExtractUrl"];

        public static readonly string CustomerSaveServiceUrl =
            ((CommonConfigurationSection)ConfigurationManager.GetSection("commonSettings")).AdpDmsCustomerSaveServiceUrl.Url;

        // Loads (and keeps) the credential section and the key that decrypts it.
        public static readonly string AdpUserId = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId;
    }
}
