/*
 * Defines a reference-data entry that serializes under the root element "partReturnReason", and a
 * collection type with no logic of its own. The collection wraps such entries in
 * ReferenceDataEntryDictWrapper with an int type argument and is built either empty or from a list
 * plus a modified time.
 */
using System.Collections.Generic;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// This class represents a general <see cref="T:FENSALIX.One.DomainObjects.PartReturnReasonCollection"/> reason in the system.
    /// </summary>
    public class PartReturnReason : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            /// <summary>
            /// The new modifier hides the inherited Root constant, so both XmlRootTag and the
            /// overridden xmlTagRoot return this element name rather than the base one.
            /// </summary>
            new public const string Root = "partReturnReason";
        }

        public static string XmlRootTag { get { return XmlTag.Root; } }
        protected override string xmlTagRoot { get { return XmlTag.Root; } }
    }

    [Framework.XmlSchemaVersion(1.0)]
    public class PartReturnReasonCollection : Common.DomainObjects.ReferenceDataEntryDictWrapper<int, PartReturnReason>
    {
        public PartReturnReasonCollection() : base()
        {
        }

        public PartReturnReasonCollection(IList<PartReturnReason> list, System.DateTime modifiedDateTime) : base(list, modifiedDateTime)
        {
        }
    }
}
