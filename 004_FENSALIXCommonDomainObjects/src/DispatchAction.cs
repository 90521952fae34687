/*
 * Byte-backed actions recorded with a dispatch note, numbered 0 to 6, each with a Description
 * text.
 */
using System;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Action associated with a dispatch note.
    /// </summary>
    public enum DispatchAction : byte
    {
        /// <summary>
        /// ScheduleEstimateAppointment is 0, so a default-valued action equals it.
        /// </summary>
        [Description("Schedule estimate appointment")]
        ScheduleEstimateAppointment = 0,
        [Description("Schedule repair appointment")]
        ScheduleRepairAppointment = 1,
        [Description("Called customer")]
        CalledCustomer = 2,
        [Description("Lost customer")]
        LostCustomer = 3,
        [Description("Requested reassignment")]
        RequestedReassignment = 4,
        [Description("Direct Dispatch")]
        DirectDispatch = 5,
        [Description("Added note")]
        AddedNote = 6
    }
}
