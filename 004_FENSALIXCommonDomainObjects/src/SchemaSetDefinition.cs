/*
 * Base description of a named set of XML schemas: a name, a root namespace, and a map from
 * namespace URI to schema strings.
 */
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class SchemaSetDefinition
    {
        public SchemaSetDefinition(
            string name,
            string rootNamespace,
            Dictionary<string, List<string>> schemas)
        {
            Asserter.AssertIsNotNull("name", name);
            Name = name;

            Asserter.AssertIsNotNull("rootNamespace", rootNamespace);
            RootNamespace = rootNamespace;

            Asserter.AssertIsNotNull("schemas", schemas);
            // The public constructor rejects an empty map.
            Asserter.Assert(schemas.Count > 0, "Must have at least one schema defined.");
            Schemas = schemas;
        }

        /// <summary>
        /// Leaves Schemas null; a subclass must assign it through the protected setter, as the
        /// procurement definition does.
        /// </summary>
        protected SchemaSetDefinition(string name, string rootNamespace)
        {
            Asserter.AssertIsNotNull("name", name);
            Name = name;

            Asserter.AssertIsNotNull("rootNamespace", rootNamespace);
            RootNamespace = rootNamespace;
        }

        public string Name { get; private set; }

        public string RootNamespace { get; private set; }

        public Dictionary<string, List<string>> Schemas { get; protected set; }
    }
}
