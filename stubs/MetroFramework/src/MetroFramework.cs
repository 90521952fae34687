// Stand-in for MetroFramework (not served): the settings screen imports MetroFramework and
// MetroFramework.Controls and calls none of their members, so each namespace holds one plain
// WinForms type.
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message) => MessageBox.Show(owner, message);
    }
}

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
    }
}
