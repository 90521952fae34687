/*
 * Contact visibility filter for searches.
 */
#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    public enum ContactStatusSearchType
    {
        /// <summary>
        /// All is 0, so a default-initialised value equals All.
        /// </summary>
        All = 0, Visible = 1, Hidden = 2
    }
}
