/*
 * Contact kinds numbered 1 to 10, each with a Description text.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of contact types
    /// </summary>
    public enum ContactType
    {
        /// <summary>
        /// ContactType2 splits VehicleOwner into insured and claimant members, which moves every
        /// later value up by one there (Supplier is 2 here and 3 in ContactType2), so the two enums
        /// cannot be converted by integer.
        /// </summary>
        [System.ComponentModel.Description("Vehicle Owner")]
        VehicleOwner = 1,
        [System.ComponentModel.Description("Supplier")]
        Supplier = 2,
        [System.ComponentModel.Description("Adjuster")]
        Adjuster = 3,
        [System.ComponentModel.Description("Attorney")]
        Attorney = 4,
        [System.ComponentModel.Description("Insured")]
        Insured = 5,
        [System.ComponentModel.Description("Lienholder")]
        Lienholder = 6,
        [System.ComponentModel.Description("Police")]
        Police = 7,
        [System.ComponentModel.Description("Other")]
        Other = 8,
        [System.ComponentModel.Description("Vehicle Driver")]
        VehicleDriver = 9,
        [System.ComponentModel.Description("Witness")]
        Witness = 10,
    }
}
