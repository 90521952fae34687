/*
 * Byte-backed identifiers for client URLs, numbered 1 to 20. Each Description holds a camel-case
 * key such as 'helpWeb' rather than display text, so the attribute pairs each member with a key
 * string.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum ClientUrlType : byte
    {
        /// <summary>
        /// Changing a Description string here changes the key a member is paired with, even though
        /// the member name and number stay the same.
        /// </summary>
        [Description("helpWeb")]HelpWeb = 1,
        [Description("trainingHelpWeb")]TrainingHelp = 2,
        [Description("reportProblemUrl")]ReportProblem = 3,
        [Description("motorSelectlineBaseUrl")]MotorSelectlineBase = 4,
        [Description("procurementService")]ProcurementService = 5,
        [Description("procurementServiceServer")]ProcurementServiceServer = 6,
        [Description("procurementHelpWeb")]ProcurementHelp = 7,
        [Description("openShopHelpWeb")]OpenShopHelp = 8,
        [Description("portalLandingPageUrl")]PortalLandingPage = 9,
        [Description("estimaticIndicatorsDashboardUrl")]EstimaticIndicatorsDashboard = 10,
        /// <summary>
        /// Members 11 through 17 form a group whose keys all start with 'adpDms' and, except
        /// CustomerSearch and VehicleSearch's pattern, end in 'Url'.
        /// </summary>
        [Description("adpDmsCustomerSearchUrl")]AdpDmsCustomerSearch = 11,
        [Description("adpDmsVehicleSearchUrl")]AdpDmsVehicleSearch = 12,
        [Description("adpDmsCustomerVehicleSearchExtractUrl")]AdpDmsCustomerVehicleSearchExtract = 13,
        [Description("adpDmsServiceRepairOrderServiceUrl")]AdpDmsServiceRepairOrderService = 14,
        [Description("adpDmsServiceRepairOrderDetailExtractUrl")]AdpDmsServiceRepairOrderDetailExtract = 15,
        [Description("adpDmsVehicleSaveServiceUrl")]AdpDmsVehicleSaveService = 16,
        [Description("adpDmsCustomerSaveServiceUrl")]AdpDmsCustomerSaveService = 17,
        /// <summary>
        /// The last three keys follow no shared prefix; new members continue the explicit numbering
        /// from 21.
        /// </summary>
        [Description("techSupportChatUrl")]TechSupportChat = 18,
        [Description("facebookReviewSharingUrl")]FacebookReviewSharing = 19,
        [Description("facebookReviewSharingSuccessUrl")]FacebookReviewSharingSuccess = 20
    }
}
