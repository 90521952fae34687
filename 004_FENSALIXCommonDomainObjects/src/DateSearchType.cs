/*
 * Date comparison modes for searches, numbered 1 to 3.
 */
#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    public enum DateSearchType
    {
        On = 1,
        Before = 2,
        After = 3
    }
}
