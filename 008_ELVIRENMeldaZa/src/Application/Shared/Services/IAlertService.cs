/*
 * Shows error and information messages, each with a caption.
 */
namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface IAlertService
    {
        #region Methods
        void ShowErrorMessage(string text, string caption);

        void ShowInformationMessage(string text, string caption);
        #endregion
    }
}
