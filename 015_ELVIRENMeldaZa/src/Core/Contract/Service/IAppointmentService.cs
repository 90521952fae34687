/*
 * Returns new appointment rows and builds an alert text for one row, when notifications are
 * supported.
 */
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    public interface IAppointmentService
    {
        ICollection<DataRow> GetNewAppointments();
        bool IsNotificationSupported { get; }
        string GetAlertMessage(DataRow data);
    }
}
