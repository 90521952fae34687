using System.Collections;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A wrapper class for CustomCarriers.  This makes lookups of custom carrriers very fast and allows for easy parsing
    /// using a CollectionXmlConverter.
    /// </summary>
    [XmlSchemaVersion(1.0)]
    public class CustomCarrierCollection : ReferenceDataEntryDictWrapper<int, CustomCarrier>
    {
        /// <summary>
        /// Parameterless constructor used when filling the collection from XML.
        /// </summary>
        public CustomCarrierCollection()
        {
        }

        /// <summary>
        /// The modified time is kept with the entries so the data can be compared with later
        /// reference data.
        /// </summary>
        public CustomCarrierCollection(IEnumerable<CustomCarrier> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
