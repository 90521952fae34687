/*
 * Names the value types a configuration setting can hold, numbered 1 to 8.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
    public enum ConfigurationSettingDataType
    {
        String = 1,
        Boolean = 2,
        Byte = 3,
        Int16 = 4,
        Int32 = 5,
        Int64 = 6,
        Decimal = 7,
        DateTime = 8
    }
}
