/*
 * Keyed collection of labor accounts whose attributes tie its XML to schema 1.41. Version 29 maps
 * to 1.43; 29 is the version Account.WriteXml passes for AccountDefinitionID.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    using Framework.Xml;

    [XmlSchemaVersion(1.41)]
    [XmlVersionSchemaVersion(29, 1.43)]
    public class LaborAccountCollection : ReferenceDataEntryDictWrapper<int, LaborAccount>
    {
        /// <summary>
        /// Compact constructor
        /// </summary>
        public LaborAccountCollection() { }

        public LaborAccountCollection(IList<LaborAccount> list, DateTime modifiedDateTime)  : base(list, modifiedDateTime)
        { }
    }
}
