/*
 * Pairs a login ID with a LoginAvailabilityResult.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class LoginAvailability
    {
        public LoginAvailability()
        {
            // Starts as Unavailable, so IsAvailable is false until a result is assigned; any other
            // result counts as available.
            AvailabilityResult = LoginAvailabilityResult.Unavailable;
        }

        public String LoginID { get; set; }

        public LoginAvailabilityResult AvailabilityResult { get; set; }

        public Boolean IsAvailable { get { return AvailabilityResult != LoginAvailabilityResult.Unavailable; } }

    }
}
