/*
 * Stores RepairOrderException entries keyed by int, using ReferenceDataEntryDictWrapper.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// These attributes map schema 1.0 by default, and 1.1 and 1.2 to the numbers 25 and 45.
    /// </summary>
    [XmlSchemaVersionAttribute(1.0)]
    [XmlVersionSchemaVersionAttribute(25, 1.1)]
    [XmlVersionSchemaVersionAttribute(45, 1.2)]
    [Serializable]
    public class RepairOrderExceptionCollection :
        ReferenceDataEntryDictWrapper<int, RepairOrderException>
    {
        public RepairOrderExceptionCollection()
        {
        }
        /// <summary>
        /// Passes the entries and their modification time directly to the base wrapper.
        /// </summary>
        public RepairOrderExceptionCollection(IList<RepairOrderException> list, DateTime modifiedDateTime) : base(list, modifiedDateTime)
        {
        }
    }
}
