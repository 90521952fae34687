/*
 * Connectivity checks for the initial form. The web API check first requires the form's internet
 * check to pass, and returns false without calling the API if it fails.
 */
using ELVIREN.MeldaZa.Data;

namespace AlriVan.Extensions;
public static class FormInitialExtensions
{
    public static bool CheckInternetConnection(this frmInitial form)
    {
        return form.UICheckInternetConnection();
    }

    public static bool CheckWebApiConnection(this frmInitial form)
    {
        if (CheckInternetConnection(form) == false)
        {
            return false;
        }
        return Common.CheckWebApiWorkingOrNot();
    }
}
