/*
 * Describes the "Procurement" XML schema set as a dictionary from target namespace URI to the
 * schema resource strings for that namespace, built once per instance in the constructor. The
 * validation manager passes a new instance to XmlSchemaSetDefinition.Create, so every namespace
 * listed here becomes part of what incoming procurement XML is validated against. The root
 * namespace given to the base class is the same "ws" namespace that ProcurementXmlSerializer uses
 * as its default namespace, which ties the schema set to the request and response types serialized
 * there. The class keeps no state beyond what the base class stores.
 */
using System.Collections.Generic;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Common.DomainObjects.PartsProcurement.Schema;

namespace FENSALIX.One.Server.DomainObjects
{
    /// <summary>
    /// Sealed subclass that relies on the protected base constructor, which takes only a name and a
    /// root namespace, and then fills the protected Schemas setter itself. Because that base
    /// constructor skips the schemas checks done by the public one, the non-null and non-empty
    /// rules on the dictionary are kept here only by what the initializer below builds: eight
    /// namespace entries with one resource each.
    /// </summary>
    public sealed class ProcurementSchemaSetDefinition : SchemaSetDefinition
    {
        /// <summary>
        /// Holds the same text as the name literal passed to the base constructor, but the two are
        /// separate values. Changing one does not change the other, so code comparing against this
        /// constant and code reading Name can diverge if only one is edited.
        /// </summary>
        public const string SchemaSetName = "Procurement";

        /// <summary>
        /// Name and root namespace are checked for null by the base class before anything else
        /// runs. The root namespace here is also one of the keys in the dictionary below, so the
        /// schema for the service envelope namespace is registered alongside the type schemas it
        /// draws on.
        /// </summary>
        public ProcurementSchemaSetDefinition()
            : base("Procurement", "http://services.partsportal.example/ProcurementServices/ws")
        {
            // Each key is a target namespace URI and each value is a list of schema strings taken
            // from the ProcurementSchemaSetResource members, one per namespace here. The
            // collection initializer calls Dictionary.Add for each entry, so a repeated namespace
            // key throws ArgumentException when the object is constructed, not later during
            // validation. To register another schema, add a new namespace key with its resource,
            // or append a second resource string to an existing namespace's list; the
            // XmlElementAttribute and XmlTypeAttribute namespaces on the domain classes must match
            // one of these keys for their elements to be validated against it.
            var schemas = new Dictionary<string, List<string>>
                              {
                                  {
                                      "http://services.partsportal.example/procurement/common", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .common
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/ProcurementServices/ws", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .ws
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/appointment", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .appointment
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/invoice", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .invoice
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/po", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .po
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/quote", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .quote
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/registration", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .registration
                                                                                                }
                                      },
                                  {
                                      "http://services.partsportal.example/procurement/search", new List<string>
                                                                                                {
                                                                                                    FENSALIX
	                                                                                                .Common
	                                                                                                .DomainObjects
	                                                                                                .PartsProcurement
	                                                                                                .Schema
	                                                                                                .ProcurementSchemaSetResource
	                                                                                                .search
                                                                                                }
                                      },
                              };

            // Assigned only after the whole dictionary is built. Without this line Schemas stays
            // null, because the protected base constructor does not set it, and building the
            // schema set from this definition would have nothing to load.
            Schemas = schemas;
        }
    }
}
