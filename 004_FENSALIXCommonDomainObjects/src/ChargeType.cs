/*
 * Charge kinds numbered 1 to 4, each with both a Description and a framework ShortDescription;
 * OTBE's short text is the full word 'Betterment', while the others repeat their abbreviation.
 */
namespace FENSALIX.Common.DomainObjects
{
    public enum ChargeType
    {
        [System.ComponentModel.Description("Appearance Allowance"), FENSALIX.Framework.ShortDescription("AA")]
        AA = 1,
        [System.ComponentModel.Description("Related Prior Damage"), FENSALIX.Framework.ShortDescription("RPD")]
        RPD = 2,
        [System.ComponentModel.Description("Betterment"), FENSALIX.Framework.ShortDescription("Betterment")]
        OTBE = 3,
        [System.ComponentModel.Description("Unrelated Prior Damage"), FENSALIX.Framework.ShortDescription("UPD")]
        UPD = 4
    }
}
