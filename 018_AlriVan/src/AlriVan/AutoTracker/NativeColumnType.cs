using System;

namespace AlriVan.AutoTracker
{
    public static class NativeColumnType
    {
        ////             CommonType /  .NET Type
        ////             FoxPro / VistaDB
        public const Byte Date = 0x44; // 'D' / DateTime
        public const Byte FoxProDateTime = 0x54; // 'T' / DateTime
        public const Byte TimeStamp = 0x40; // '@' / DateTime
        public const Byte Float = 0x46; // 'F' / Decimal
        public const Byte Char = 0x43; // 'C' / String
        public const Byte Logical = 0x4C; // 'L' / Boolean
        public const Byte Long = 0x49; // 'I' / Int32
        public const Byte Numeric = 0x4E; // 'N' / Int64
    }
}
