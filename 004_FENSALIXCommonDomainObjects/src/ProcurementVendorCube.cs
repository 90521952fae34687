/*
 * Holds two lists, procurement vendors and preferred vendor entries, both created empty by the
 * constructor so callers can add items at once; the public setters also let callers replace either
 * list.
 */
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ProcurementVendorCube
    {
        public  ProcurementVendorCube()
        {
            ProcurementVendors = new List<ProcurementVendor>();
            PreferredVendorEntries = new List<PreferredVendorEntry>();
        }


        #region Properties

        public List<ProcurementVendor> ProcurementVendors { get; set; }
        public List<PreferredVendorEntry> PreferredVendorEntries { get; set; }

        #endregion
    }
}
