/*
 * Lists the additional cost types as values 1 through 6, each with a Description text, so a zero
 * value matches no member.
 */
#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of additional cost types
    /// See ParametersDAO.cs for DaoParamValues interpretations
    /// </summary>
    public enum AdditionalCostType
    {
        /// <summary>
        /// OTST, OTTW and MAHW share names with AccountDefinition members numbered 44, 43 and 45,
        /// so these values must be matched by name, not cast.
        /// </summary>
        [System.ComponentModel.Description("Additional Cost")]
        OTAC = 1,
        [System.ComponentModel.Description("Sublet")]
        OTSL = 2,
        [System.ComponentModel.Description("Storage")]
        OTST = 3,
        [System.ComponentModel.Description("Towing")]
        OTTW = 4,
        [System.ComponentModel.Description("Appearance Allowance")]
        OTAA = 5,
        [System.ComponentModel.Description("Hazardous Waste Disposal")]
        MAHW = 6,
    }
}
