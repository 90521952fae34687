using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Defines FENSALIX Estimate allowable data types for field mapping
    /// </summary>
    public enum InputFieldDataType : int
    {
        /// <summary>
        /// Numbering starts at 1, so zero maps to no type. Currency is listed apart from Decimal.
        /// </summary>
        String = 1,
        Byte = 2,
        Int16 = 3,
        Int32 = 4,
        Int64 = 5,
        Decimal = 6,
        Currency = 7,
        DateTime = 8,
        Single = 9,
        Double = 10
    }
}
