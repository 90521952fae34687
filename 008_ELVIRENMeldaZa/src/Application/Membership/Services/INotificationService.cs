/*
 * Shows two kinds of alert, each taking a ready-made message string.
 */
namespace ELVIREN.MeldaZa.Application.Membership.Services
{
    public interface INotificationService
    {
        #region Methods
        void ShowCustomerIsMemberAlert(string message);
        void ShowNewAppointmentAlert(string message);
        #endregion
    }
}
