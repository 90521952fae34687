/*
 * Pairs an estimate number with an arrival time, which is nullable and so may hold no value.
 */
using System;

namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IAppointmentCompareItem
    {
        #region Properties
        string ESTIMATE_NUMBER { get; set; }
        DateTime? ARRIVAL_TIME { get; set; }
        #endregion
    }
}
