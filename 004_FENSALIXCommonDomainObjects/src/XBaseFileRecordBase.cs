namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;

    /// <summary>
    /// Base class for an XBase file record.
    /// </summary>
    public abstract class XBaseFileRecordBase : XmlConvertableBase, IXBaseFileRecord
    {
        /// <summary>
        /// Fixed at construction by the derived record type; it cannot change afterwards.
        /// </summary>
        private readonly bool _hasMemo;
        /// <summary>
        /// The field set is created once and exposed by reference, so callers change its contents
        /// in place rather than replacing it.
        /// </summary>
        private readonly XBaseFieldSet _fields = new XBaseFieldSet();

        /// <summary>
        /// Initializes a new instance of the <see cref="XBaseFileRecordBase"/> class.
        /// </summary>
        /// <param name="hasMemo">Indicates whether the record has a memo.</param>
        protected XBaseFileRecordBase(bool hasMemo)
        {
            this._hasMemo = hasMemo;
        }

        /// <summary>
        /// Gets the list of fields.
        /// </summary>
        public XBaseFieldSet Fields
        {
            get
            {
                return this._fields;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the record has a memo.
        /// </summary>
        public bool HasMemo
        {
            get
            {
                return this._hasMemo;
            }
        }
    }
}
