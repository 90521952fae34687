#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of contact sub-types
    /// </summary>
    public enum ContactVehicleOwnerType
    {
        /// <summary>
        /// Explicit values starting at 1, so 0 is not a valid member.
        /// </summary>
        Insured = 1,    // Also, "Patient"
        Claimant = 2
    }
}
