/*
 * Lists the outcomes of checking a repair order against ADP Dealer Services, and each member
 * carries Description text for display.
 */
namespace FENSALIX.Common.DomainObjects.AdpDms {
    using System.ComponentModel;

    /// <summary>
    /// Other is 0, so a default-initialized value is the generic error.
    /// </summary>
    public enum ValidationResultEnum {
        [Description("Error found.")]
        Other = 0,

        [Description("Success")]
        Success = 1,

        [Description("RO Number not found.")]
        RoNumberNotFound = 2,

        [Description("Vehicle specified does not match vehicle on repair order in ADP Dealer Services.")]
        VehicleNotMatch = 3,

        [Description("Vehicle owner does not match customer on repair order in ADP Dealer Services.")]
        CustomerNotMatch = 4,
    }
}
