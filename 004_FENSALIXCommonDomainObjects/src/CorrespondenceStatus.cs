/*
 * Byte-backed states; Complete follows Draft implicitly as 2.
 */
namespace FENSALIX.Common.DomainObjects
{
    public enum CorrespondenceStatus : byte
    {
        Draft = 1,
        Complete
    }
}
