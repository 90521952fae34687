// Stand-in for DevLib.ModernUI's controls (DevLib.ModernUI is not served): plain WinForms controls
// underneath, with the styling properties the designers set. Styling is kept as plain values;
// FontSize and FontWeight pick the control's font.
using System.Drawing;
using System.Windows.Forms;
using DevLib.ModernUI.Drawing;

namespace DevLib.ModernUI.Forms
{
    internal static class ModernFonts
    {
        public static Font Get(ModernFontSize size, ModernFontWeight weight)
        {
            float points;
            switch (size)
            {
                case ModernFontSize.Small: points = 8f; break;
                case ModernFontSize.Medium: points = 9f; break;
                case ModernFontSize.Large: points = 14f; break;
                case ModernFontSize.Tall: points = 18f; break;
                default: points = 11f; break;
            }

            return new Font(SystemFonts.DefaultFont.FontFamily, points, weight == ModernFontWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    public class ModernPanel : Panel
    {
        /// <summary>
        /// These settings are only stored and nothing here paints with them, while DevLib.ModernUI
        /// draws its scroll bars and colours from them.
        /// </summary>
        public int HorizontalScrollBarSize { get; set; }
        public int VerticalScrollBarSize { get; set; }
        public bool UseHorizontalBarColor { get; set; }
        public bool UseVerticalBarColor { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class ModernLabel : Label
    {
        private ModernFontSize _fontSize = ModernFontSize.Normal;
        private ModernFontWeight _fontWeight = ModernFontWeight.Normal;

        public ModernLabel()
        {
            Font = ModernFonts.Get(_fontSize, _fontWeight);
        }

        public ModernFontSize FontSize
        {
            get => _fontSize;
            set { _fontSize = value; Font = ModernFonts.Get(_fontSize, _fontWeight); }
        }

        public ModernFontWeight FontWeight
        {
            get => _fontWeight;
            set { _fontWeight = value; Font = ModernFonts.Get(_fontSize, _fontWeight); }
        }

        public bool UseStyleColors { get; set; }
    }

    public class ModernTextBox : TextBox
    {
        private ModernFontSize _fontSize = ModernFontSize.Normal;

        public ModernTextBox()
        {
            Font = ModernFonts.Get(_fontSize, ModernFontWeight.Normal);
        }

        public ModernFontSize FontSize
        {
            get => _fontSize;
            set { _fontSize = value; Font = ModernFonts.Get(_fontSize, ModernFontWeight.Normal); }
        }

        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class ModernButton : Button
    {
        private ModernFontSize _fontSize = ModernFontSize.Normal;

        public ModernFontSize FontSize
        {
            get => _fontSize;
            set { _fontSize = value; Font = ModernFonts.Get(_fontSize, ModernFontWeight.Normal); }
        }

        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class ModernRadioButton : RadioButton
    {
        private ModernFontSize _fontSize = ModernFontSize.Normal;

        public ModernFontSize FontSize
        {
            get => _fontSize;
            set { _fontSize = value; Font = ModernFonts.Get(_fontSize, ModernFontWeight.Normal); }
        }

        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }
}
