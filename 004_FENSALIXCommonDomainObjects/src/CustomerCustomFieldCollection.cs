using System;
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// CustomField Wrapper Class that contains a read timestamp to mark when the data was read
    /// </summary>
    [XmlSchemaVersion(1)]
    public class CustomerCustomFieldCollection : ReferenceDataEntryDictWrapper<int, CustomerCustomField>
    {
        #region | Construction |

        /// <summary>
        /// Wraps custom fields keyed by int together with the time the data was modified. Schema
        /// version 1 is declared by the attribute.
        /// </summary>
        public CustomerCustomFieldCollection() : base() { }
        public CustomerCustomFieldCollection(IList<CustomerCustomField> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime) { }

        #endregion
    }
}
