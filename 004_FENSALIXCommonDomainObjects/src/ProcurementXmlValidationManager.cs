/*
 * Validates procurement request XML against the schema set built from
 * ProcurementSchemaSetDefinition, creating that set on first use and reusing it for every later
 * call. Validate hands the set and the request to a new ProcurementXmlValidator; when the result
 * lists any errors, their details are joined into one text block and thrown as the exception
 * message.
 */
using System.Collections.Generic;
using System.Text;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.One.Server.DomainObjects;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Process-wide validator for incoming procurement XML; any schema error becomes a
    /// FENSALIXException whose text lists every finding.
    /// </summary>
    public sealed class ProcurementXmlValidationManager
    {
        /// <summary>
        /// Cached schema set; null until the schemaSet property first builds it.
        /// </summary>
        private XmlSchemaSetDefinition _schemaSet;

        /// <summary>
        /// Created when the class is initialized; the private constructor prevents other instances.
        /// </summary>
        public static ProcurementXmlValidationManager Instance = new ProcurementXmlValidationManager();

        private ProcurementXmlValidationManager()
        {
        }

        public void Validate(string request)
        {
            try
            {
                var validator = new ProcurementXmlValidator();
                var validationResult = validator.ValidateXml(schemaSet, request);

                // Throws when the error list has any entries, regardless of severity.
                if (validationResult.XmlValidationErrors.Count > 0)
                    throw new FENSALIXException(toTextOutput(validationResult.XmlValidationErrors));
            }
            catch (FENSALIXException)
            {
                // Rethrows as-is so the error listing above is not wrapped by the general catch
                // below.
                throw;
            }
            catch (System.Exception ex)
            {
                // Anything else, such as a failure while building the schema set, is wrapped so
                // callers only need to catch FENSALIXException.
                throw new FENSALIXException("Unrecognized Pathways XML validation error.", ex);
            }
        }

        private XmlSchemaSetDefinition schemaSet
        {
            // If Create throws, nothing is cached and the next call tries again.
            get { return _schemaSet ?? (_schemaSet = XmlSchemaSetDefinition.Create(new ProcurementSchemaSetDefinition())); }
        }

        /// <summary>
        /// Each record produces nine labelled lines followed by a blank line, so records stay
        /// visually separate in the exception text.
        /// </summary>
        private string toTextOutput(List<ProcurementXmlValidationError> recs)
        {
            var message = new StringBuilder();
            foreach (var rec in recs)
            {
                message.AppendLine("ParentName: " + rec.ParentName);
                message.AppendLine("ElementName: " + rec.ElementName);
                message.AppendLine("TagWithErrorName: " + rec.TagWithErrorName);                
                message.AppendLine("TagValue: " + rec.TagWithErrorValue);
                message.AppendLine("TagType: " + rec.TagWithErrorValueType);
                message.AppendLine("Severity: " + rec.ValidationError.Severity.ToString());
                message.AppendLine("LineNumber: " + rec.ValidationError.Exception.LineNumber);
                message.AppendLine("LinePosition: " + rec.ValidationError.Exception.LinePosition);
                message.AppendLine("Message: " + rec.ValidationError.Exception.Message);
                message.AppendLine("");
            }
            return message.ToString();
        }
    }
}
