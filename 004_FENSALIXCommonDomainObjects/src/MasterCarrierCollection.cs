/*
 * Keyed collections of master carriers built on ReferenceDataEntryDictWrapper with int keys, one
 * holding MasterCarrier and one holding MasterCarrier09. Each passes the supplied carriers and
 * their modified time straight to the base.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// VERSION 1.0
    /// A collection of master carriers.
    /// </summary>
    [XmlSchemaVersion(1.0)]
    public class MasterCarrierCollection : ReferenceDataEntryDictWrapper<int, MasterCarrier>
    {
        public MasterCarrierCollection()
        {
        }

        /// <summary>
        /// Accepts an IList, while the 09 collection accepts any IEnumerable; both forward their
        /// arguments unchanged.
        /// </summary>
        public MasterCarrierCollection(IList<MasterCarrier> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime) {
        }
    }

    /// <summary>
    /// VERSION 0.9
    /// A collection of master carriers.
    /// </summary>
    [XmlSchemaVersion(1.0)]
    public class MasterCarrierCollection09 : ReferenceDataEntryDictWrapper<int, MasterCarrier09>
    {
        public MasterCarrierCollection09()
        {
        }

        public MasterCarrierCollection09(IEnumerable<MasterCarrier09> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
