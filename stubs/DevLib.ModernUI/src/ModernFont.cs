// Stand-in for DevLib.ModernUI's font enums (DevLib.ModernUI is not served): the values the
// designers set; the stand-in controls map them onto the WinForms font.
namespace DevLib.ModernUI.Drawing
{
    public enum ModernFontSize
    {
        Small,
        Medium,
        Normal,
        Large,
        Tall
    }

    public enum ModernFontWeight
    {
        Light,
        Regular,
        Normal,
        Bold
    }
}
