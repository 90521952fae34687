/*
 * Holds nine region values for a vehicle, addressed either by property or by a numeric ID from 1
 * to 9. It can report whether every value is unset and can copy itself.
 */
namespace FENSALIX.Common.DomainObjects
{
    public class VehicleRegion
    {
        /// <summary>
        /// Returned by GetRegValue for IDs outside 1 to 9.
        /// </summary>
        public const string DefaultRegValue = "0";

        public string Reg1Value { get; set; }
        public string Reg2Value { get; set; }
        public string Reg3Value { get; set; }
        public string Reg4Value { get; set; }
        public string Reg5Value { get; set; }
        public string Reg6Value { get; set; }
        public string Reg7Value { get; set; }
        public string Reg8Value { get; set; }
        public string Reg9Value { get; set; }
        public bool IsEmpty
        {
            get
            {
                // Only null counts as unset. An empty string in any slot makes this false, and
                // StdVehOptCod is not considered.
                return Reg1Value == null && Reg2Value == null && Reg3Value == null &&
                    Reg4Value == null && Reg5Value == null && Reg6Value == null &&
                    Reg7Value == null && Reg8Value == null && Reg9Value == null;
            }
        }
        public string StdVehOptCod { get; set; }

        public string GetRegValue(int regionID)
        {
            switch (regionID)
            {
                case 1: return Reg1Value;
                case 2: return Reg2Value;
                case 3: return Reg3Value;
                case 4: return Reg4Value;
                case 5: return Reg5Value;
                case 6: return Reg6Value;
                case 7: return Reg7Value;
                case 8: return Reg8Value;
                case 9: return Reg9Value;
                // An ID of 0 or 10 gives "0". An ID in range whose slot is unset gives null
                // instead.
                default: return DefaultRegValue;
            }
        }

        public VehicleRegion Clone()
        {
            // Copies the nine Reg values into a new object. Strings are immutable, so later
            // changes to either object do not affect the other.
            return new VehicleRegion
                {
                    Reg1Value = Reg1Value,
                    Reg2Value = Reg2Value,
                    Reg3Value = Reg3Value,
                    Reg4Value = Reg4Value,
                    Reg5Value = Reg5Value,
                    Reg6Value = Reg6Value,
                    Reg7Value = Reg7Value,
                    Reg8Value = Reg8Value,
                    Reg9Value = Reg9Value
                };
        }
    }
}
