/*
 * Carries an estimate number and an optional arrival time for IAppointmentCompareItem.
 */
using System;
using ELVIREN.MeldaZa.Domain.Contract;

namespace ELVIREN.MeldaZa.Application.Appointment
{
    public class AppointmentCompareItem : IAppointmentCompareItem
    {
        public string ESTIMATE_NUMBER { get; set; }
        public DateTime? ARRIVAL_TIME { get; set; }
    }
}
