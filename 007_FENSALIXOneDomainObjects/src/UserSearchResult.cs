/*
 * Holds one user found by a user search, with no XML handling. It covers identity, company,
 * account lockout and password state, and the status of the related repairer and facility.
 */
using System;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public class UserSearchResult
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public int CompanyID { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// WorkerID is nullable, unlike CompanyID, so a user can have no worker.
        /// </summary>
        public int? WorkerID { get; set; }

        public bool IsAdminDisabled { get; set; }
        public bool IsAdminReset { get; set; }
        public bool IsExternallyConfirmed { get; set; }
        /// <summary>
        /// Stored as a byte, so the count ranges from 0 to 255.
        /// </summary>
        public byte UnsuccessfulAttemptCount { get; set; }
        public DateTime? LockedOutUntilDateTime { get; set; }
        public bool IsPasswordExpired { get; set; }
        public DateTime? PasswordExpireDateTime { get; set; }

        public RepairerStatus RepairerStatus { get; set; }
        public RepairFacilityStatus? RepairFacilityStatus { get; set; }
    }
}
