// Stand-in for Tulpep.NotificationWindow's PopupNotifier (not served): a plain WinForms popup window;
// the main app only hides it.
using System.ComponentModel;
using System.Windows.Forms;

namespace Tulpep.NotificationWindow
{
    public class PopupNotifier : Component
    {
        private Form _popup;

        public void Hide()
        {
            if (_popup != null)
            {
                _popup.Hide();
            }
        }
    }
}
