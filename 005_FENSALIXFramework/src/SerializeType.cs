/*
 * Lists the two serialization forms, binary and text.
 */
namespace FENSALIX.Framework
{
    public enum SerializeType
    {
        Binary,
        Text
    }
}
