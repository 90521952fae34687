/*
 * Pairs an estimate number with an arrival time that may be null.
 */
using System;

namespace ELVIREN.MeldaZa.Core.Contract
{
    public interface IAppointmentCompareItem
    {
        string ESTIMATE_NUMBER   { get; set; }
        DateTime? ARRIVAL_TIME   { get; set; }
    }
}
