using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Lookup of vehicle types keyed by string code.
    /// </summary>
    [XmlSchemaVersionAttribute(1.4)]
    [Obsolete]
    public class VehicleTypeCollection09 : ReferenceDataEntryDictWrapper<String, VehicleType09>
    {
        public VehicleTypeCollection09() : base()
        {
        }

        public VehicleTypeCollection09(IList<VehicleType09> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

        /// <summary>
        /// Try to get a VehicleType item using its code value.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="vehicleType">Will be set to null if not found</param>
        /// <returns></returns>
        public bool TryGetByCode(String code, out VehicleType09 vehicleType)
        {
            //Search through the collection
            vehicleType = ValueList.Find(delegate (VehicleType09 selectedVehicleType)
            {
                // Matching is case-insensitive. A null code matches only entries whose Code is
                // null.
                return String.Compare(code, selectedVehicleType.Code, true) == 0;
            });

            // Find returns the first match, so duplicate codes that differ only in case resolve to
            // the earliest entry.
            return (vehicleType != null);
        }
    }
}
