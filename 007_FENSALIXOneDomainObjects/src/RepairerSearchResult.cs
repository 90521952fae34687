/*
 * Describes one repairer found by a search. Its values are fixed by a constructor, because every
 * property has a private setter.
 */
using System;

namespace FENSALIX.One.DomainObjects
{
    public class RepairerSearchResult
    {
        /// <summary>
        /// Leaves every property at its default value. No setter is public, so such an instance
        /// cannot be filled in afterwards from outside the class.
        /// </summary>
        public RepairerSearchResult() { }

        /// <summary>
        /// Serves callers that have no external company ID. It chains to the full constructor,
        /// passing 0 for externalCompanyID.
        /// </summary>
        [Obsolete]
        public RepairerSearchResult(int id, string name, int securityPolicyID, Guid dataStorageGuid, RepairerStatus status) : this(id, name, securityPolicyID, dataStorageGuid, status, 0) { } 

        public RepairerSearchResult(int id, string name, int securityPolicyID, Guid dataStorageGuid, RepairerStatus status, long externalCompanyID)
        {
            ID = id;
            Name = name;
            SecurityPolicyID = securityPolicyID;
            DataStorageGuid = dataStorageGuid;
            Status = status;
            ExternalCompanyID = externalCompanyID;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }

        public int SecurityPolicyID { get; private set; }

        public Guid DataStorageGuid { get; private set; }

        public RepairerStatus Status { get; private set; }

        public long ExternalCompanyID { get; private set; }
    }
}
