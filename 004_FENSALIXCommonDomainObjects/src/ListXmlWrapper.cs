using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    #region ListXmlWrapper<T>

    /// <summary>
    /// Provides a class for Xml convertion of a generic List.
    /// </summary>
    public class ListXmlWrapper<T> : CollectionXmlWrapper<List<T>, T>
        where T : XmlConvertableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListXmlWrapper&lt;T&gt;"/> class.
        /// </summary>
        public ListXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListXmlWrapper&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="list">The list.</param>
        public ListXmlWrapper(/*not null*/ List<T> list)
            : base(list) { }
    }

    #endregion
}
