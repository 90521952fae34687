/*
 * A set of RepairOrderPriority entries keyed by Int32, created empty or from a list together with
 * the modification timestamp that the base wrapper receives.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1.1)]
    [Serializable]
    public class RepairOrderPriorityCollection : ReferenceDataEntryDictWrapper<Int32, RepairOrderPriority>
    {
        #region Constructors
        public RepairOrderPriorityCollection()
        {

        }

        public RepairOrderPriorityCollection(IList<RepairOrderPriority> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
        #endregion
    }
}
