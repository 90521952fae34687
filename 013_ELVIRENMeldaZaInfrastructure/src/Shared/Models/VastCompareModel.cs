using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    /// <summary>
    /// Necessary columns for a comparaer
    /// </summary>
    public class VastCompareModel: IAppointmentCompareItem
    {
        /// <summary>
        /// Property names match the database column names exactly so rows can map onto them
        /// directly.
        /// </summary>
        public string ESTIMATE_NUMBER { get; set; }
        public DateTime? ARRIVAL_TIME { get; set; }
    }
}
