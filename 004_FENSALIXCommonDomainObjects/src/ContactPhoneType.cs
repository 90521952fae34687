/*
 * Phone number kinds numbered 1 to 11, each with a Description text.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of phone types
    /// </summary>
    public enum ContactPhoneType
    {
        /// <summary>
        /// ContactPhoneType2 repeats six of these kinds with different numbers (Evening is 1 here
        /// but 4 there), so values cannot be cast between the two enums.
        /// </summary>
        [System.ComponentModel.Description("Evening")]
        Evening    = 1,
        [System.ComponentModel.Description("Business")]
        Business   = 2,
        /// <summary>
        /// Cellular displays as 'Cell' through its Description.
        /// </summary>
        [System.ComponentModel.Description("Cell")]
        Cellular   = 3,
        [System.ComponentModel.Description("Fax")]
        Fax        = 4,
        [System.ComponentModel.Description("Car")]
        Car        = 5,
        [System.ComponentModel.Description("Day")]
        Day        = 6,
        [System.ComponentModel.Description("Modem")]
        Modem      = 7,
        [System.ComponentModel.Description("Other")]
        Other      = 8,
        [System.ComponentModel.Description("Pager")]
        Pager      = 9,
        [System.ComponentModel.Description("Telephone")]
        Telephone  = 10,
        [System.ComponentModel.Description("Unknown")]
        Unknown    = 11

    }
}
