using System;
using System.Collections;
using System.Collections.Specialized;

using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a collection of parameters.
    /// </summary>
    public sealed class XBaseFieldSet
    {
        #region Data

        /// <summary>
        /// Running total of the declared lengths of all added fields; it only ever grows.
        /// </summary>
        private int _totalDataLength;
        /// <summary>
        /// Keyed by lower-cased name, so look-ups ignore case.
        /// </summary>
        private readonly HybridDictionary _parameters = new HybridDictionary();
        /// <summary>
        /// Keeps insertion order with the original casing, for access by index.
        /// </summary>
        private readonly ArrayList _orderedFieldNames = new ArrayList();

        #endregion

        internal XBaseFieldSet()
        { }

        /// <summary>
        /// Gets the XBase.Parameter count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        { get { return _parameters.Count; } }

        /// <summary>
        /// Gets the XBase.Parameter at the specified index.
        /// </summary>
        public XBaseField this[int index]
        {
            get
            {
                // Gives a standard range exception instead of a failure from the list.
                if (index < 0 || index >= _orderedFieldNames.Count)
                { throw new ArgumentOutOfRangeException(); }

                string parameterName = (string)_orderedFieldNames[index];

                // Goes through the name look-up, which lower-cases the stored name.
                return this[parameterName];
            }
        }

        /// <summary>
        /// Gets the XBase.Parameter with the specified name.
        /// </summary>
        public XBaseField this[string parameterName]
        {
            get
            {
                XBaseField parameter;

                if (tryGetParameter(parameterName, out parameter))
                { return parameter; }

                throw new FENSALIXException(string.Format("Parameter \"{0}\" does not exist in parameter set.", parameterName));
            }
        }

        /// <summary>
        /// Adds the specified field to the field set.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="length">The length.</param>
        /// <param name="fractionDigits">The fraction digits (0 when left out).</param>
        public void Add(string name, FieldType type, int length, int fractionDigits = 0)
        {
            // The field is built first, so an invalid name fails before the duplicate check.
            XBaseField newField = new XBaseField(name, type, length, fractionDigits);

            XBaseField existingParameter;
            // The check ignores case, so "Amount" and "AMOUNT" clash and the second Add throws.
            if (tryGetParameter(name.ToUpper(), out existingParameter))
            { throw new FENSALIXException("Cannot add XBaseParameter (name: " + name + ") to XBaseParameterSet because it already exists."); }

            // The total length and both collections change only after the duplicate check, so a
            // failed Add leaves the set as it was.
            _totalDataLength += length;
            _orderedFieldNames.Add(name);
            _parameters.Add(name.ToLower(), newField);
        }

        /// <summary>
        /// Determines whether the specified parameter exists in a collection.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        public bool Exists(string parameterName)
        { 
            XBaseField parameter;
            return tryGetParameter(parameterName, out parameter);
        }

        /// <summary>
        /// Gets the total data length.
        /// </summary>
        public int TotalDataLength
        { get { return _totalDataLength; } }

        /// <summary>
        /// Enables retrieval of a field if it exists.
        /// </summary>
        /// <param name="parameterName">The parameter name.</param>
        /// <param name="parameter">The parameter.</param>
        private bool tryGetParameter(string parameterName, out XBaseField parameter)
        {
            // A null name fails here instead of with a null reference in ToLower.
            Asserter.AssertIsNotNull("parameterName", parameterName);

            // HybridDictionary returns null for a missing key rather than throwing.
            object value = _parameters[parameterName.ToLower()];

            if (value == null)
            {
                parameter = null;
                return false;
            }

            parameter = (XBaseField)value;
            return true;
        }
    }
}
