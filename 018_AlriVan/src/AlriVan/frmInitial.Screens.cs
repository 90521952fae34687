/*
 * Opens the settings screen modally, then refreshes the status labels from the settings.
 */
namespace AlriVan
{
    public partial class frmInitial
    {
        partial void OpenSettings()
        {
            using (var form = new frmSettings())
            {
                form.ShowDialog(this);
            }

            ShowStatus();
        }
    }
}
