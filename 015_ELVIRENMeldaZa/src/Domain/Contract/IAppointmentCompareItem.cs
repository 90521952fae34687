/*
 * Pairs a settable estimate number with an optional arrival time.
 */
namespace ELVIREN.MeldaZa.Domain.Contract {
    using System;

    public interface IAppointmentCompareItem {
        string ESTIMATE_NUMBER { get; set; }

        DateTime? ARRIVAL_TIME { get; set; }
    }
}
