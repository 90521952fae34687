using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Spefications of method of communication
    /// See ParametersDAO.cs for DaoParamValues interpretations
    /// </summary>
    public enum CommPreferenceType : byte
    {
        /// <summary>
        /// Byte-backed and starting at 1, so the default zero is not a valid preference.
        /// </summary>
        [Description("Text")]   Text = 1,
        [Description("Email")]  Email = 2,
        [Description("Call")]   Call = 3
    }
}
