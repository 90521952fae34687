/*
 * Plain holder of three settable values that identify a repair order: an int repairer ID, a 64-bit
 * repair order ID and a string number. It has no validation, no defaults beyond the type defaults
 * and no XML conversion of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// This class contains the details of the RepairOrder identifier.
    /// </summary>
    public sealed class RepairOrderIdentifier
    {
        #region RepairerID
        public int RepairerID
        {
            get; set;
        }
        #endregion

        #region RepairOrderID
        public Int64 RepairOrderID
        {
            get; set;
        }
        #endregion

        #region RepairOrderNumber
        public string RepairOrderNumber 
        {
            get; set;
        }
        #endregion
    }
}
