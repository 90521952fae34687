/*
 * Maps the one-character xBase field type code to FieldType and back; the two methods cover the
 * same six types, so each is the inverse of the other.
 */
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {

    public static class FieldTypeUtility {


        /// <summary>
        /// Converts the byte to field type.
        /// </summary>
        /// <param name="srcByte">The src byte.</param>
        /// <returns></returns>
        public static FieldType BytesToFieldType(byte srcByte) {
            // The byte is the descriptor's type code at offset 11, read by FieldHeaderBlock; it is
            // compared as a character, and lowercase codes are not accepted.
            char value = (char)srcByte;

            switch (value) {
                case 'C':
                    return FieldType.Character;
                case 'D':
                    return FieldType.Date;
                case 'F':
                    return FieldType.Floating;
                case 'N':
                    return FieldType.Number;
                case 'L':
                    return FieldType.Logical;
                case 'M':
                    return FieldType.Memo;
                default:
                    // An unknown code throws, which aborts FieldHeaderBlock construction and
                    // therefore the whole DataFile load.
                    throw new FENSALIXEnumSwitchException("Cannot map type, " + value);
            }
        }

        public static char FieldTypeToChar(FieldType type) {
            switch (type) {
                case FieldType.Character:
                    return 'C';
                case FieldType.Date:
                    return 'D';
                case FieldType.Floating:
                    return 'F';
                case FieldType.Number:
                    return 'N';
                case FieldType.Logical:
                    return 'L';
                case FieldType.Memo:
                    return 'M';
                default:
                    // Reached only for a FieldType value outside the six mapped members.
                    throw new FENSALIXEnumSwitchException(type);
            }
        }
    }
}
