/*
 * A set of Referrer entries keyed by Int32, created empty or from a list plus a modification
 * timestamp that goes to the base wrapper.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1.1)]
    [Serializable]
    public class ReferrerCollection : ReferenceDataEntryDictWrapper<Int32, Referrer>
    {
        public ReferrerCollection()
        {

        }

        public ReferrerCollection(IList<Referrer> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
