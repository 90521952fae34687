/*
 * Defines two ways a vehicle can be marked done, each with display text.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;


    public enum VehicleDoneType {
        [Description("Vehicle Out")]
        VehicleOut = 0,

        [Description("Repairs Completed")]
        RepairsCompleted = 1
    }
}
