/*
 * Exposes a read-only status string for an in-progress order.
 */
namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IInprogressOrder
    {
        #region Properties
        string Status { get; }
        #endregion
    }
}
