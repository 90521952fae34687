using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    ///     SearchResultsResponse
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    public class SearchResultsResponse<T> : XmlConvertableBase where T : XmlConvertableBase
    {
        /// <summary>
        /// Stays null after the parameterless constructor until ReadXml fills it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ICollection<T> _searchResults;

        /// <summary>
        /// ReadXml creates this type by reflection, so it needs a public parameterless constructor.
        /// If the type does not implement ICollection&lt;T&gt;, the 'as' cast leaves the results
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Type _collectionType = typeof (List<T>); //default to a list

        public SearchResultsResponse()
        {
        }

        /// <summary>
        ///     Constructor which uses a collection of generic type <b>T</b>.
        /// </summary>
        protected SearchResultsResponse(Type type)
        {
            // Lets subclasses choose the concrete collection that ReadXml will create.
            _collectionType = type;
        }

        /// <summary>
        ///     Constructor which maps <paramref name="searchResults"/> to an <see cref="ICollection{T}"/>
        /// </summary>
        public SearchResultsResponse(ICollection<T> searchResults)
        {
            _searchResults = searchResults;
        }

        public ICollection<T> SearchResults
        {
            [DebuggerStepThrough]
            get { return _searchResults; }
        }

        public Type CollectionType
        {
            [DebuggerStepThrough]
            get { return _collectionType; }
            set { _collectionType = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        ///     Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            var instance = Activator.CreateInstance(_collectionType);
            // 'as' yields null instead of throwing when the created type is not an ICollection<T>.
            _searchResults = instance as ICollection<T>;

            CollectionXmlConverter.ReadFullXml(xmlReader, _searchResults);
        }

        /// <summary>
        ///     Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, _searchResults);
        }

        private static class XmlTag
        {
            internal const string Root = "searchResultsResponse";
        }
    }
}
