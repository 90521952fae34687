/*
 * Minimal IAppointmentCompareItem holding only an estimate number and a nullable arrival time.
 */
using System;
using ELVIREN.MeldaZa.Core.Contract;

namespace ELVIREN.MeldaZa.Services.Models
{
    internal class VastCompareModel : IAppointmentCompareItem
    {
        public string ESTIMATE_NUMBER { get; set; }
        public DateTime? ARRIVAL_TIME { get; set; }
    }
}
