/*
 * Holds one standard chapter row and the criteria for searching chapters. A chapter carries up to
 * four make codes and a year range, and its members answer whether a given make or year applies to
 * it.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.Vehicle
{
    public sealed class StandardChapter
    {
        public const string GenericCar = "#CAR";
        public const string GenericPickup = "#PICKUP";
        public const string GenericVan = "#VAN";

        public string MotorChapterID { get; set; }
        public string Group { get; set; }
        public int YearBegin { get; set; }
        public int YearEnd { get; set; }
        public string MakeCode1 { get; set; }
        public string MakeCode2 { get; set; }
        public string MakeCode3 { get; set; }
        public string MakeCode4 { get; set; }
        public string ModelDescription { get; set; }

        public bool HasOnlyOneMake
        {
            // A slot holding "-" counts as empty. MakeCode1 is not checked, so this is true
            // whenever slots 2 to 4 are all "-".
            get { return (MakeCode2 == "-" && MakeCode3 == "-" && MakeCode4 == "-"); }
        }

        public bool HasMake(string make)
        {
            // Matches case-insensitively against all four slots, so "ford" matches "FORD". Because
            // string.Compare treats two nulls as equal, a null make matches any null slot.
            return (string.Compare(make, MakeCode1, true) == 0   ||
                    string.Compare(make, MakeCode2, true) == 0 ||
                    string.Compare(make, MakeCode3, true) == 0 ||
                    string.Compare(make, MakeCode4, true) == 0);
        }

        public bool HasOnlyOneYear
        {
            // A chapter for 2005 to 2005 gives true. A chapter for 0 to 0 gives false, because
            // YearBegin must be positive.
            get { return (YearBegin > 0 && YearBegin == YearEnd); }
        }
    }

    public sealed class StandardChapterSearchCriteria
    {
        private string _makeCode;

        public int? Year { get; set; }

        public byte ClassificationID { get; set; }

        public string MakeCode
        {
            get { return _makeCode; }
            // Null or empty input is stored as null, and anything else is trimmed. Whitespace-only
            // input such as "  " ends up as an empty string, not null.
            set { _makeCode = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
    }
}
