/*
 * A set of VoidPaymentCode entries keyed by Int32, created empty or from a list and its
 * modification timestamp, both passed to the base wrapper.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1)]
    [Serializable]
    public class VoidPaymentCodeCollection : ReferenceDataEntryDictWrapper<Int32, VoidPaymentCode>
    {
        public VoidPaymentCodeCollection()
        {

        }

        public VoidPaymentCodeCollection(IList<VoidPaymentCode> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
   
    }
}
