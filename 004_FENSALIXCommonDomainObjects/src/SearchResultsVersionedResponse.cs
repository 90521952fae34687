/*
 * Wraps a collection of versioned XML items so it can be written and read as one element, passing
 * the version number through to each item. WriteXml sends whatever collection the constructor or
 * an earlier read supplied. ReadXml always builds a new, empty collection of CollectionType and
 * fills it from the reader. CollectionType therefore has to be set before ReadXml runs when
 * anything other than a List<T> is wanted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    ///     <see cref="SearchResultsResponse{T}" />
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    public class SearchResultsVersionedResponse<T> : XmlVersionConvertableBase where T : XmlVersionConvertableBase
    {
        /// <summary>
        /// This is null after the parameterless or Type constructor until ReadXml runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ICollection<T> _searchResults;

        /// <summary>
        /// The default is List&lt;T&gt;. The type needs a public parameterless constructor, because
        /// ReadXml creates it through Activator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Type _collectionType = typeof (List<T>); //default to a list

        public SearchResultsVersionedResponse()
        {
        }

        /// <summary>
        ///     <see cref="SearchResultsResponse{T}.SearchResultsResponse(Type)" />
        /// </summary>
        protected SearchResultsVersionedResponse(Type type)
        {
            // Only fixes the collection type; the collection itself is made later by ReadXml.
            _collectionType = type;
        }

        /// <summary>
        ///     <see cref="SearchResultsResponse{T}.SearchResultsResponse(ICollection{T})" />
        /// </summary>
        public SearchResultsVersionedResponse(ICollection<T> searchResults)
        {
            _searchResults = searchResults;
        }

        /// <summary>
        ///     <see cref="SearchResultsResponse{T}.SearchResults" />
        /// </summary>
        public ICollection<T> SearchResults
        {
            [DebuggerStepThrough]
            get { return _searchResults; }
        }

        /// <summary>
        ///     <see cref="SearchResultsResponse{T}.CollectionType" />
        /// </summary>
        public Type CollectionType
        {
            [DebuggerStepThrough]
            get { return _collectionType; }
            set { _collectionType = value; }
        }

        /// <summary>
        ///     <see cref="SearchResultsResponse{T}.XmlTagRoot" />
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        ///     Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Reading replaces any collection given to the constructor rather than adding to it.
            var instance = Activator.CreateInstance(_collectionType);
            // If CollectionType does not implement ICollection<T>, the as cast leaves
            // _searchResults null.
            _searchResults = instance as ICollection<T>;

            // The version number is handed to the converter unchanged, so each item is read at
            // that same version.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _searchResults);
        }

        /// <summary>
        ///     Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // Writing requires a collection, so an instance that was only constructed and never
            // filled is rejected here.
            Framework.Asserter.AssertIsNotNull("searchResults", _searchResults);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _searchResults);
        }

        private class XmlTag
        {
            /// <summary>
            /// Uses the same root tag string as the non-versioned SearchResultsResponse.
            /// </summary>
            internal const string Root = "searchResultsResponse";
        }
    }
}
