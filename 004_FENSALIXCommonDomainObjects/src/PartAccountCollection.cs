/*
 * Keyed collection of part accounts tied to schema 1.41. Version 29, the version Account uses for
 * AccountDefinitionID, maps to 1.43.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    using Framework.Xml;

    [XmlVersionSchemaVersion(29, 1.43)]
    [XmlSchemaVersion(1.41)]
    public class PartAccountCollection : ReferenceDataEntryDictWrapper<int, PartAccount>
    {
        public PartAccountCollection() { }

        public PartAccountCollection(IList<PartAccount> list, DateTime modifiedDateTime)  : base(list, modifiedDateTime)
        { }
    }
}
