/*
 * Classifies accounts as part, labor or miscellaneous, with explicit values starting at 1 and a
 * Description text for each.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Different types of accounts
    /// </summary>
    public enum AccountType
    {
        [System.ComponentModel.Description("Part Account")]
        PartAccount = 1,
        [System.ComponentModel.Description("Labor Account")]
        LaborAccount = 2,
        [System.ComponentModel.Description("Miscellaneous Account")]
        MiscAccount = 3
    }
}
