/*
 * Plain data holders: an estimate number paired with an optional arrival time that satisfies
 * IAppointmentCompareItem, and a set of per-company appointment settings with notification
 * switches for inserts and changes. Neither class has any logic.
 */
using ELVIREN.MeldaZa.Core.Contract;
using System;

namespace ELVIREN.MeldaZa.Services
{
    public class AppointmentCompareItem : IAppointmentCompareItem
    {
        public string ESTIMATE_NUMBER { get; set; }
        public DateTime? ARRIVAL_TIME { get; set; }
    }

    public class AppointmentData
    {
        public string BigID { get; set; }
        public DateTime? Appt { get; set; }
        public int? AccountId { get; set; }
        public int CompanyId { get; set; }

        public bool SendEmailsOnVastInserts { get; set; }

        public bool SendEmailsOnVastChanges { get; set; }

        public bool SendTextsOnVastInserts { get; set; }

        public bool SendTextsOnVastChanges { get; set; }

        /// <summary>
        /// Nullable, so null means no look-back count was supplied.
        /// </summary>
        public int? NumberOfDaysToLookBack { get; set; }
    }
}
