/*
 * Address kinds numbered 1 to 4, each with a Description equal to its name; zero corresponds to no
 * member.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of address types
    /// </summary>
    public enum ContactAddressType
    {
        [System.ComponentModel.Description("Home")]
        Home    = 1,
        [System.ComponentModel.Description("Mailing")]
        Mailing    = 2,
        [System.ComponentModel.Description("Work")]
        Work    = 3,
        [System.ComponentModel.Description("Street")]
        Street    = 4
    }
}
