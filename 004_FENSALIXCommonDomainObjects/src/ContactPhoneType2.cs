/*
 * A shorter list of six phone kinds, numbered in alphabetical order from Business = 1 to Other =
 * 6; names shared with ContactPhoneType carry different values.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of phone types
    /// </summary>
    public enum ContactPhoneType2
    {
        [System.ComponentModel.Description("Business")]
        Business = 1,
        [System.ComponentModel.Description("Cell")]
        Cellular = 2,
        [System.ComponentModel.Description("Day")]
        Day = 3,
        [System.ComponentModel.Description("Evening")]
        Evening = 4,
        [System.ComponentModel.Description("Fax")]
        Fax = 5,
        [System.ComponentModel.Description("Other")]
        Other = 6
    }
}
