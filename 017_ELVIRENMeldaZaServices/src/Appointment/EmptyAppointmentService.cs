/*
 * No-op appointment service: notifications are unsupported, no new appointments are ever returned,
 * and every alert message is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ELVIREN.MeldaZa.Core.Contract.Service;

namespace ELVIREN.MeldaZa.Services.Appointment
{
    public class EmptyAppointmentService : IAppointmentService
    {
        public bool IsNotificationSupported => false;

        public ICollection<DataRow> GetNewAppointments() => Array.Empty<DataRow>();

        public string GetAlertMessage(DataRow data) => string.Empty;
    }
}
