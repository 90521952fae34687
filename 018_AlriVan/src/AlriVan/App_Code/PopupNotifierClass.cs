/*
 * Shows a short tray balloon notification and hides a separately held PopupNotifier.
 */
using Tulpep.NotificationWindow;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVan.App_Code
{
    class PopupNotifierClass
    {
        PopupNotifier popupNotifier = new PopupNotifier();

        public void ShowPopUpNotification(string ContentText)
        {
            NotifyIcon n = new NotifyIcon
            {
                Visible = true,
                Icon = SystemIcons.Information,
                BalloonTipTitle = "MeldaZa",
                BalloonTipText = ContentText,
            };

            n.ShowBalloonTip(5000);

            // The calling thread blocks for one second, then disposing the icon removes it, and
            // its balloon, before the five-second timeout.
            System.Threading.Thread.Sleep(1000);
            n.Dispose();
        }

        public void HidePopUpNotifier()
        {
            popupNotifier.Hide();
        }
    }
}
