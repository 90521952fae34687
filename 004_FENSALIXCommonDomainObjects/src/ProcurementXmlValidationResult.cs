/*
 * Summarizes one validation run: file name, elapsed time text, error and warning flags, and the
 * collected findings.
 */
using System;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public class ProcurementXmlValidationResult
    {
        /// <summary>
        /// False when either flag is set, so a run with only warnings still counts as invalid.
        /// </summary>
        public bool IsValidXml
        {
            get { return !HasErrors && !HasWarnings; }
        }		
        public String FileName					    { get; set; }
        public string TimeToValidateXml             { get; set; }
        public bool HasErrors					    { get; set; }
        public bool HasWarnings						{ get; set; }
        public List<ProcurementXmlValidationError>  XmlValidationErrors	{ get; set; }

        public override string ToString()
        {
            return string.Format(
                "valid={0} file={1}",
                IsValidXml,
                FileName);
        }
    }
}
