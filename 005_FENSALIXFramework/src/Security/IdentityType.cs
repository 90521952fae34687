using System;
using System.Security.Principal;

namespace FENSALIX.Framework.Security
{
    /// <summary>
    /// Defines the kinds of identity available to a principal.
    /// </summary>
    [Serializable]
    public enum IdentityType
    {
        /// <summary>
        /// Unknown comes first, so it is the enum's default value.
        /// </summary>
        Unknown,
        Simple,
        Worker,
        Coia
    }
}
