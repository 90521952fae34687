/*
 * Records one schema validation finding with its location in the document, and renders it as a log
 * line or as a CSV row matching CsvHeader.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml.Schema;

    public class ProcurementXmlValidationError
    {
        public String FileName					{ get; set; }
        public ValidationEventArgs ValidationError  { get; set; }
        public string ParentName				{ get; set; }
        public string ElementName				{ get; set; }
        public string TagWithErrorName			{ get; set; }
        public string TagWithErrorValue			{ get; set; }
        public string TagWithErrorValueType		{ get; set; }
        public int Depth						    { get; set; }

        /// <summary>
        /// Omits severity, position and message; those appear only in ToCsv.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "File={0} Parent={1} Element={2} Tag={3} value={4} type={5}", 
                FileName, ParentName, ElementName, TagWithErrorName, TagWithErrorValue, TagWithErrorValueType);
        }

        /// <summary>
        /// Column order must stay aligned with the argument order in ToCsv.
        /// </summary>
        public static string CsvHeader()
        {
            return "FileName,ParentName,ElementName,TagWithErrorName,TagValue,TagType,Severity,LineNumber,LinePosition,Message";
        }

        /// <summary>
        /// Requires ValidationError and its Exception to be non-null. Only the message is cleaned:
        /// commas and line breaks become spaces, then one pass turns each pair of spaces into one,
        /// so four spaces end up as two.
        /// </summary>
        public string ToCsv()
        {
            return string.Format(
                "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                FileName,
                ParentName,
                ElementName,
                TagWithErrorName,
                TagWithErrorValue,
                TagWithErrorValueType,
                ValidationError.Severity.ToString(),
                ValidationError.Exception.LineNumber, 
                ValidationError.Exception.LinePosition, 
                ValidationError.Exception.Message.Replace(",", " ").Replace('\r', ' ').Replace('\n', ' ').Replace("  ", " "));
        }
    }
}
