/*
 * Keyed collection of miscellaneous accounts with base schema 1.4. Version 12, used for the
 * invoice display flags, maps to 1.42, and version 29, used for AccountDefinitionID, maps to 1.43.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [XmlVersionSchemaVersion(29, 1.43)]
    [XmlVersionSchemaVersion(12, 1.42)]
    [XmlSchemaVersion(1.4)]
    public class MiscAccountCollection : ReferenceDataEntryDictWrapper<int, MiscAccount>
    {
        /// <summary>
        /// Compact constructor
        /// </summary>
        public MiscAccountCollection() { }

        public MiscAccountCollection(IList<MiscAccount> list, DateTime modifiedDateTime)  : base(list, modifiedDateTime)
        { }
    }
}
