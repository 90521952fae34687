/*
 * Contact kinds like ContactType, but with the vehicle owner split into 'Vehicle Owner - Insured'
 * (1) and 'Vehicle Owner - Claimant' (2); the remaining members keep ContactType's order and run
 * from 3 to 11.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of contact types
    /// </summary>
    public enum ContactType2
    {
        /// <summary>
        /// Insured (6) remains a separate member described as 'Insured', apart from the two owner
        /// members whose descriptions start with 'Vehicle Owner'.
        /// </summary>
        [System.ComponentModel.Description("Vehicle Owner - Insured")]
        VehicleOwnerInsured = 1,
        [System.ComponentModel.Description("Vehicle Owner - Claimant")]
        VehicleOwnerClaimant = 2,
        [System.ComponentModel.Description("Supplier")]
        Supplier = 3,
        [System.ComponentModel.Description("Adjuster")]
        Adjuster = 4,
        [System.ComponentModel.Description("Attorney")]
        Attorney = 5,
        [System.ComponentModel.Description("Insured")]
        Insured = 6,
        [System.ComponentModel.Description("Lienholder")]
        Lienholder = 7,
        [System.ComponentModel.Description("Police")]
        Police = 8,
        [System.ComponentModel.Description("Other")]
        Other = 9,
        [System.ComponentModel.Description("Vehicle Driver")]
        VehicleDriver = 10,
        [System.ComponentModel.Description("Witness")]
        Witness = 11,
    }
}
