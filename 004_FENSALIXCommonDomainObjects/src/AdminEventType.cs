/*
 * Names the kinds of administrative events, numbered 1 through 7; only PasswordReset,
 * SystemDisabled and SystemEnabled carry a Description text.
 */
namespace FENSALIX.Common.DomainObjects
{
    public enum AdminEventType
    {
        Created = 1,
        Edited = 2,
        Activated = 3,
        Deactivated = 4,
        [System.ComponentModel.DescriptionAttribute("Password reset")]
        PasswordReset = 5,
        [System.ComponentModel.DescriptionAttribute("System disabled")]
        SystemDisabled = 6,
        [System.ComponentModel.DescriptionAttribute("System enabled")]
        SystemEnabled = 7
    }
}
