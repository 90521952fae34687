/*
 * Holds MasterVendor entries as reference data keyed by Int32. Its attributes pair version 47 with
 * schema Version01_1, matching the number MasterVendor uses for recycled.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(SchemaVersions.Version01)]
    [XmlVersionSchemaVersion(47, SchemaVersions.Version01_1)]
    public class MasterVendorCollection : ReferenceDataEntryDictWrapper<Int32, MasterVendor>
    {
        public MasterVendorCollection() { }
        public MasterVendorCollection(IEnumerable<MasterVendor> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        { }
    }
}
