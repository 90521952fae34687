/*
 * Finds new appointments as DataRows and turns one row into alert text; IsNotificationSupported
 * tells callers whether notifications apply.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Service {
    using System.Collections.Generic;
    using System.Data;

    public interface IAppointmentService {
        bool IsNotificationSupported { get; }

        ICollection<DataRow> GetNewAppointments();

        string GetAlertMessage(DataRow data);
    }
}
