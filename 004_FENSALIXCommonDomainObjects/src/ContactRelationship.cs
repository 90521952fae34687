/*
 * Relationship kinds of a contact, numbered 1 to 4, with Description texts matching their names.
 */
namespace FENSALIX.Common.DomainObjects
{
    public enum ContactRelationship
    {
        [System.ComponentModel.Description("Spouse")]
        Spouse = 1,
        [System.ComponentModel.Description("Relative")]
        Relative = 2,
        [System.ComponentModel.Description("Friend")]
        Friend = 3,
        [System.ComponentModel.Description("Other")]
        Other = 4,
    }
}
