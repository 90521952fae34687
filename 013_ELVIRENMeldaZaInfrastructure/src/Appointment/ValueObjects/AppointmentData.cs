using System;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.ValueObjects
{
    /// <summary>
    /// Per-instance sync settings shared by appointment models: the identifier, the earliest date
    /// to sync and the notification switches.
    /// </summary>
    public class AppointmentData
    {
        /// <summary>
        /// The API setting are unique for each instance as it is the GUID from App.config
        /// </summary>
        public string BigID { get; set; }
        /// <summary>
        /// Earliest Appointment Date to sync
        /// </summary>
        public DateTime? Appt { get; set; }
        public int? AccountId { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [send emails on vast inserts].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [send emails on vast inserts]; otherwise, <c>false</c>.
        /// </value>
        public bool SendEmailsOnVastInserts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [send emails on vast changes].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [send emails on vast changes]; otherwise, <c>false</c>.
        /// </value>
        public bool SendEmailsOnVastChanges { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [send texts on vast inserts].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [send texts on vast inserts]; otherwise, <c>false</c>.
        /// </value>
        public bool SendTextsOnVastInserts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [send texts on vast changes].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [send texts on vast changes]; otherwise, <c>false</c>.
        /// </value>
        public bool SendTextsOnVastChanges { get; set; }

        /// <summary>
        /// Null means no value was configured; SyncAppointmentSetting falls back to 1 instead.
        /// </summary>
        public int? NumberOfDaysToLookBack { get; set; }
    }
}
