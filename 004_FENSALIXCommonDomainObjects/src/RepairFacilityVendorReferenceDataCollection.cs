/*
 * Wraps RepairFacilityVendorReferenceData entries under int keys. The attributes tie XML versions
 * 46 and 47 to schema 1.3 and 1.4, the same versions that gate the entries' master vendor and
 * recycled supplier output.
 */
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1.2)]
    [XmlVersionSchemaVersion(46, 1.3)]
    [XmlVersionSchemaVersion(47, 1.4)]
    public class RepairFacilityVendorReferenceDataCollection : ReferenceDataEntryDictWrapper<int, RepairFacilityVendorReferenceData>
    {
        public RepairFacilityVendorReferenceDataCollection()
        {
        }

        /// <summary>
        /// Hands the entries and their modification time straight to the base wrapper.
        /// </summary>
        public RepairFacilityVendorReferenceDataCollection(ICollection<RepairFacilityVendorReferenceData> list, System.DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
