using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of business forms. See ParametersDAO for Db representation.
    /// </summary>
    public enum BusinessFormType : byte
    {
        /// <summary>
        /// Only SoleProprietorship needs a Description to display its space; the others display as
        /// their names.
        /// </summary>
        Corporation = 1,
        Partnership = 2,
        [Description("Sole Proprietorship")]
        SoleProprietorship = 3
    }
}
