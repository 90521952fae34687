/*
 * A set of RepairOrderCancelReason entries keyed by Int32, created empty or from a list and its
 * modification timestamp, which go to the base wrapper.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1)]
    [Serializable]
    public class RepairOrderCancelReasonCollection : ReferenceDataEntryDictWrapper<Int32, RepairOrderCancelReason>
    {
        public RepairOrderCancelReasonCollection()
        {

        }

        public RepairOrderCancelReasonCollection(IList<RepairOrderCancelReason> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
