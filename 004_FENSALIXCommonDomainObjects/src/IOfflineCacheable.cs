using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents an object that may be composed of more than one xbase file and can be stored generically in the offline cache
    /// </summary>
    public interface IOfflineCacheable :IXmlConvertable
    {
        /// <summary>
        /// The Guid is the identity under which the document is stored in the offline cache.
        /// </summary>
        Guid OfflineDocumentID { get; }

        /// <summary>
        /// The type code tells a reader which concrete document the cached XML holds.
        /// </summary>
        string OfflineDocumentTypeCode { get; }
        
    }
}
