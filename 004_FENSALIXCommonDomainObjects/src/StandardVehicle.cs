/*
 * Holds one standard vehicle record: descriptive codes plus nine region values. The region values
 * are not stored as separate fields. Reg1Value to Reg9Value, GetRegValue, RegionIsEmpty and
 * CloneVehicleRegion all act on one private VehicleRegion, so they read and change the same state.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class StandardVehicle
    {
        /// <summary>
        /// Created with the vehicle and never replaced, so the Reg properties always have an object
        /// to forward to.
        /// </summary>
        private VehicleRegion _vehicleRegion = new VehicleRegion();

        public int Year { get; set; }
        public string MakeCode { get; set; }
        public string Model { get; set; }
        public string ModelNumber { get; set; }
        public string BodyStyleCode { get; set; }
        public string BodyDescription { get; set; }
        public char VehicleType { get; set; }
        public string FENSALIXRefID { get; set; }
        public string MotorSubID { get; set; }
        public string MotorChapterID { get; set; }
        public string EngineCode { get; set; }
        public string Engine { get; set; }
        public string ModelCode { get; set; }
        public string RegionCode { get; set; }
        /// <summary>
        /// Reading and writing go straight through to the region object. Setting one here is seen
        /// by GetRegValue and RegionIsEmpty.
        /// </summary>
        public string Reg1Value { get { return _vehicleRegion.Reg1Value; } set { _vehicleRegion.Reg1Value = value; } }
        public string Reg2Value { get { return _vehicleRegion.Reg2Value; } set { _vehicleRegion.Reg2Value = value; } }
        public string Reg3Value { get { return _vehicleRegion.Reg3Value; } set { _vehicleRegion.Reg3Value = value; } }
        public string Reg4Value { get { return _vehicleRegion.Reg4Value; } set { _vehicleRegion.Reg4Value = value; } }
        public string Reg5Value { get { return _vehicleRegion.Reg5Value; } set { _vehicleRegion.Reg5Value = value; } }
        public string Reg6Value { get { return _vehicleRegion.Reg6Value; } set { _vehicleRegion.Reg6Value = value; } }
        public string Reg7Value { get { return _vehicleRegion.Reg7Value; } set { _vehicleRegion.Reg7Value = value; } }
        public string Reg8Value { get { return _vehicleRegion.Reg8Value; } set { _vehicleRegion.Reg8Value = value; } }
        public string Reg9Value { get { return _vehicleRegion.Reg9Value; } set { _vehicleRegion.Reg9Value = value; } }
        /// <summary>
        /// A plain property of the vehicle, separate from the region object's own StdVehOptCod.
        /// </summary>
        public string StdVehOptCod { get; set; }

        public string GetRegValue(int regionID)
        {
            // IDs 1 to 9 map to Reg1Value to Reg9Value; any other ID yields "0".
            return _vehicleRegion.GetRegValue(regionID);
        }

        public bool RegionIsEmpty
        {
            get
            {
                // True only while all nine region values are null. Empty strings count as set.
                return _vehicleRegion.IsEmpty;
            }
        }

        public VehicleRegion CloneVehicleRegion()
        {
            // Returns a copy, so changes to the result do not reach this vehicle's region values.
            return _vehicleRegion.Clone();
        }
    }
}
