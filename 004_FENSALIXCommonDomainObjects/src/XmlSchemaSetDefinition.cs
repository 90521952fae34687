using System.Xml.Schema;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An class representing the definition of an xml schema set.
    /// This object is never serialized, only created at initialization time
    /// based on a SchemaSetDefinition object.
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.1, see $ Revision $.</para>
    /// </remarks>
    /// <seealso cref="FENSALIX.Common.DomainObjects.SchemaSetDefinition"/>
    public sealed class XmlSchemaSetDefinition
    {
        /// <summary>
        /// Initializes a new instance with a root namespace and xml schema set.
        /// </summary>
        /// <param name="rootNamespace">The unique identifier of the compiled schema for a single version.</param>
        /// <param name="xmlSchemaSet">The set of compiled schemas associated with the root namespace.</param>
        public XmlSchemaSetDefinition(string rootNamespace, XmlSchemaSet xmlSchemaSet)
        {
            Asserter.AssertIsNotNull("rootNamespace", rootNamespace);
            this.RootNamespace = rootNamespace;

            Asserter.AssertIsNotNull("xmlSchemaSet", xmlSchemaSet);
            this.XmlSchemaSet = xmlSchemaSet;
        }

        /// <summary>
        /// Initializes a new instance of this class from the specified schema set definition.
        /// </summary>
        /// <param name="schemaSetDefinition">The definition of an xml schema set (which includes a collection of compiled schemas keyed by their target namespace).</param>
        public static XmlSchemaSetDefinition Create(SchemaSetDefinition schemaSetDefinition)
        {
            Asserter.AssertIsNotNull("schemaSetDefinition", schemaSetDefinition);

            // All schemas go into one set, keyed by each entry's target namespace.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            foreach (KeyValuePair<string, List<string>> dictionaryItem in schemaSetDefinition.Schemas)
            {
                string targetNameSpace = dictionaryItem.Key;

                foreach (string xmlSchema in dictionaryItem.Value)
                {
                    // Each schema string is parsed from memory; setting XmlResolver to null stops
                    // external includes or imports from being fetched.
                    System.Xml.XmlTextReader schemaReader = new System.Xml.XmlTextReader(new System.IO.StringReader(xmlSchema));
                    schemaReader.XmlResolver = null;
                    // Add parses each schema as it is added, so malformed schema text throws here.
                    schemaSet.Add(targetNameSpace, schemaReader);
                }
            }

            // The constructor rejects a null RootNamespace coming from the definition.
            return new XmlSchemaSetDefinition(schemaSetDefinition.RootNamespace, schemaSet);
        }

        /// <summary>
        /// Gets the unique identifier of the compiled schema for a single version.
        /// </summary>
        /// <remarks>
        /// <para>Example: "3.0.0/TRACerSchema".</para>
        /// </remarks>
        public string RootNamespace
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the set of compiled schemas associated with the root namespace.
        /// </summary>
        /// <remarks>
        /// <para>This collection is logically keyed by the unique identifier of
        /// the compiled xml.  For example, "3.0.0/ROType" points to a compiled
        /// schema of type "RepairOrder" that is "3.0.0" compliant.</para>
        /// </remarks>
        public XmlSchemaSet XmlSchemaSet
        {
            get;
            private set;
        }
    }
}
