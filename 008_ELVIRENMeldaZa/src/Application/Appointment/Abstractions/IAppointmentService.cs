/*
 * Hands out new appointments as DataRow objects and builds an alert message from one such row. A
 * flag reports whether notifications are supported.
 */
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IAppointmentService
    {
        #region Properties
        bool IsNotificationSupported { get; }
        #endregion
        #region Methods
        ICollection<DataRow> GetNewAppointments();
        string GetAlertMessage(DataRow data);
        #endregion
    }
}
