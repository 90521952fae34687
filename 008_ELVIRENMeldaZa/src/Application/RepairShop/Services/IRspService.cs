/*
 * Password-expiry lookup, login, and opening a browser session, each driven by the same
 * AlriVanSettings.
 */
using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Application.RepairShop.Services
{
    public interface IRspService
    {
        #region Methods
        int GetPasswordExpiryDays();

        bool Login(AlriVanSettings settings);

        void LoginToRSP(AlriVanSettings settings);

        /// <summary>
        /// proxyUrl is optional and defaults to null.
        /// </summary>
        void OpenInChrome(AlriVanSettings settings, string proxyUrl = null);
        #endregion
    }
}
