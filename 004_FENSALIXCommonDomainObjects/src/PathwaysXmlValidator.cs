/*
 * Checks an XML workfile against a schema set and collects each schema error and warning into an
 * XmlValidationResult instead of throwing. Validate reads a file and passes its text to
 * ValidateXml. ValidateXml reads PathwaysVersion and ApplicationVersion from a VersionInfo
 * element, re-indents the text with FormatXml, and streams it through a validating XmlReader. The
 * reader's handler turns each event into an XmlElementValidationError, stamped with the versions,
 * the file name and the current depth-1 element. The error records can then be rendered as a line
 * of text, a CSV row or a labelled text block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  public class PathwaysXmlValidator
  {
    #region private/public fields

    /// <summary>
    /// Prefix of schema messages that name an element; the handler extracts an element name only
    /// from messages that start with it.
    /// </summary>
    private const string ErrorStart = "The element '";

    /// <summary>
    /// Name of the last node seen at depth 1 during the current read. The handler copies it into
    /// each error as ParentName, so this instance carries per-run state.
    /// </summary>
    private string _topNode;
    public List<ValidationEventArgs> ValidationErrors { get; set; }

    ///<summary>
    /// Pathways specific validation errors.
    ///</summary>
    public List<XmlElementValidationError> PathwaysXmlElementValidationErrors { get; set; }

    public string TimeToValidateXml { get; set; }

    /// <summary>
    /// The FileName that was passed in to go validate.
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Raised from the validation handler for each warning or error, after it has been added to the
    /// result, with the validator as sender.
    /// </summary>
    public event EventHandler<ValidationEventArgs> ValidationMessage;
    #endregion

    #region API

    ///<summary>
    /// Validate the Pathways XML file in xmlFilePath against
    /// the schemaset in xmlSchemaSetDefinition.  Return the results.
    ///</summary>
    public XmlValidationResult Validate(XmlSchemaSetDefinition xmlSchemaSetDefinition, string xmlFilePath)
    {
      // A missing file throws FileNotFoundException before FileName is changed.
      if (!File.Exists(xmlFilePath))
      {
        throw new FileNotFoundException("xsd validation failed. Cannot find filepath: " + xmlFilePath);
      }

      // Stored on the instance so the handler can stamp it on each error. Calling ValidateXml
      // directly keeps whatever name an earlier Validate call left here.
      FileName = xmlFilePath;
      try
      {
        var xmlString = File.ReadAllText(xmlFilePath);
        return ValidateXml(xmlSchemaSetDefinition, xmlString);
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    ///<summary>
    /// Validate the Pathways XML in xmlString against
    /// the schemaset in xmlSchemaSetDefinition.  Return the results.
    ///</summary>
    public XmlValidationResult ValidateXml(XmlSchemaSetDefinition xmlSchemaSetDefinition, string xmlString)
    {
      // VersionInfo is looked up in this namespace first, then in no namespace. Its
      // PathwaysVersion and ApplicationVersion children are read only in this namespace, so a
      // VersionInfo without a namespace gives null versions.
      const string
        elementNamespace = "http://workfile.example/Pathways/Workfile";
      var tempNamespace = XNamespace.Get(elementNamespace);

      // Parsed separately only to read the version info; a malformed string throws here, outside
      // the FENSALIXException wrapping below.
      var xdoc = XDocument.Parse(xmlString);
      //should find versions in the right namespace, or in no namespace
      var versionInfoElement = xdoc.Root.Element(tempNamespace + "VersionInfo") ??
        xdoc.Root.Element(XNamespace.None + "VersionInfo");

      // Built before validation starts because the handler closure adds to its list and sets its
      // flags while the reader runs.
      XmlValidationResult xmlValidationResult = new XmlValidationResult();
      xmlValidationResult.XmlElementValidationErrors = new List<XmlElementValidationError>();
      xmlValidationResult.HasErrors = false;
      xmlValidationResult.HasWarnings = false;

      if (versionInfoElement != null)
      {
        // The explicit string cast yields null when the child element is missing, rather than
        // throwing.
        xmlValidationResult.PathwaysVersion = (string) versionInfoElement.Element(tempNamespace + "PathwaysVersion");
        xmlValidationResult.ApplicationVersion = (string)versionInfoElement.Element(tempNamespace + "ApplicationVersion");
      }

      // Timing covers the reformatting, the DOM load and the validating read, but not the version
      // lookup above.
      Stopwatch stopwatch = new Stopwatch();
      stopwatch.Start();

      XmlReaderSettings settings = new XmlReaderSettings();
      // Inline schemas and schemaLocation hints in the document are processed as well. Warnings
      // are passed to the handler rather than dropped.
      settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
      settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
      settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
      settings.CheckCharacters = true;
      settings.CloseInput = true;
      settings.ValidationType = ValidationType.Schema;
      // The caller's schema set is handed to the reader itself, which is why the read below runs
      // under a lock on the definition object.
      settings.Schemas = xmlSchemaSetDefinition.XmlSchemaSet;

      // The handler records schema problems instead of throwing, so an invalid document still
      // returns normally with its errors in the result.
      settings.ValidationEventHandler += (o, e) =>
                                        {
                                          var xmlReader = o as XmlReader;
                                          if (xmlReader == null)
                                            Debugger.Break();
                                          //"The element '{0}' has invalid value {1}. Error: 
                                          string elementName = string.Empty;
                                          if (e.Message.StartsWith(ErrorStart))
                                          {
                                            // Example: "The element 'Part' has invalid child
                                            // element..." splits on apostrophes into "The element
                                            // ", "Part", ..., so index 1 is the element name.
                                            // Other messages leave ElementName empty.
                                            var splitted = e.Message.Split(new char[] {'\''});
                                            elementName = splitted[1];
                                          }

                                          // Tag name, value, value type and depth come from the
                                          // reader's current node when the event fires. ParentName
                                          // is _topNode as it stood before the current Read call,
                                          // because _topNode is only updated after Read returns.
                                          xmlValidationResult.XmlElementValidationErrors.Add(new XmlElementValidationError()
                                                                                             {
                                                                                               ApplicationVersion = xmlValidationResult.ApplicationVersion,
                                                                                               PathwaysVersion = xmlValidationResult.PathwaysVersion,
                                                                                               FileName = this.FileName,
                                                                                               ValidationError = e,
                                                                                               ParentName = this._topNode,
                                                                                               ElementName = elementName,
                                                                                               TagWithErrorName = xmlReader.Name,
                                                                                               TagWithErrorValue = xmlReader.Value,
                                                                                               TagWithErrorValueType = xmlReader.ValueType.ToString(),
                                                                                               Depth = xmlReader.Depth
                                                                                             });
                                          // Any severity other than Warning counts as an error;
                                          // either flag makes IsValidXml false.
                                          if (e.Severity == XmlSeverityType.Warning)
                                            xmlValidationResult.HasWarnings = true;
                                          else
                                            xmlValidationResult.HasErrors = true;

                                          if (this.ValidationMessage != null)
                                            this.ValidationMessage(this, e);
                                        };
      try
      {
        // Serializes validations that share the same schema set definition object. Calls with
        // different definition objects can run in parallel.
        lock (xmlSchemaSetDefinition)
        {
          // The validating read runs over this indented text, so line numbers and positions in the
          // recorded errors refer to the reformatted document, not to the caller's string.
          xmlString = FormatXml(xmlString);

          XmlDocument xmlDoc = new XmlDocument();
          xmlDoc.XmlResolver = null;
          // With the resolver cleared, external entities and DTDs are not fetched while loading.
          xmlDoc.LoadXml(xmlString);

          //Get the top node, so that if there are errors we can print off the
          //appropriate repair estimate # to find the error.
          _topNode = string.Empty;
          // CloseInput is set in the settings, so disposing the reader also closes the
          // StringReader.
          using (XmlReader xmlReader = XmlReader.Create(new StringReader(xmlString), settings))
          {
            while (xmlReader.Read())
            {
              // Every node at depth 1 updates the name, including end tags and nodes with an empty
              // name such as whitespace. While content inside a root child is being read, it holds
              // that child's name.
              if (xmlReader.Depth == 1)
              {
                _topNode = xmlReader.Name;
              }
            }
            xmlReader.Close();
          }
        }
      }
      catch (Exception ex)
      {
        // Parse and reader failures reach callers as FENSALIXException; schema errors do not
        // throw, they come back in the result.
        throw new FENSALIXException("Schema validation error", ex);
      }

      stopwatch.Stop();
      TimeSpan ts = stopwatch.Elapsed;

      // Prints hours, minutes, seconds and hundredths: 1 s 234 ms gives "00:00:01.23".
      xmlValidationResult.TimeToValidateXml = string.Format("{0:00}:{1:00}:{2:00}.{3:00}",
        ts.Hours, ts.Minutes, ts.Seconds,
        ts.Milliseconds / 10);

      return xmlValidationResult;
    }

    /// <summary>
    /// Loads the text into a DOM with no resolver and saves it back indented. Input that is not
    /// well-formed throws from Load.
    /// </summary>
    public static string FormatXml(string inputXml)
    {
      var xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(new StringReader(inputXml));
      StringBuilder sb = new StringBuilder();
      // The writer targets sb through a StringWriter; disposing it flushes the output before sb is
      // read.
      using (XmlTextWriter xtw = new XmlTextWriter(new StringWriter(sb)))
      {
        xtw.Formatting = Formatting.Indented;
        xmlDocument.Save(xtw);
      }

      return sb.ToString();
    }
    #endregion
  }

  /// <summary>
  /// One record per validation event, pairing the raw event with the reader position and the file
  /// and version context captured when it fired.
  /// </summary>
  public class XmlElementValidationError
  {
    public string FileName { get; set; }

    public ValidationEventArgs ValidationError { get; set; }
    public string PathwaysVersion { get; set; }
    public string ApplicationVersion { get; set; }
    public string ParentName { get; set; }
    public string ElementName { get; set; }
    public string TagWithErrorName { get; set; }
    public string TagWithErrorValue { get; set; }
    public string TagWithErrorValueType { get; set; }
    public int Depth { get; set; }

    #region Overrides

    public override string ToString()
    {
      return string.Format(
        "appver={0} pwver={1} File={2} Parent={3} Element={4} Tag={5} value={6} type={7}",
        ApplicationVersion,
        PathwaysVersion,
        FileName,
        ParentName,
        ElementName,
        TagWithErrorName,
        TagWithErrorValue,
        TagWithErrorValueType);
    }

    #endregion

    #region Csv

    /// <summary>
    /// The CSV header line matching the columns written by ToCsv.
    /// </summary>
    public static string CsvHeader()
    {
      // Twelve columns, in the same order as the format arguments in ToCsv; the two must be kept
      // in step.
      return "AppVer,PwVer,FileName,ParentName,ElementName,TagWithErrorName,TagValue,TagType,Severity,LineNumber,LinePosition,Message";
    }

    /// <summary>
    /// Only the message is altered. Commas and line breaks become spaces, then each pair of spaces
    /// becomes one in a single pass: "a,\r\nb" becomes three spaces and then "a  b". Other fields
    /// are written unchanged.
    /// </summary>
    public string ToCsv()
    {
      return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
        ApplicationVersion,
        PathwaysVersion,
        FileName,
        ParentName,
        ElementName,
        TagWithErrorName,
        TagWithErrorValue,
        TagWithErrorValueType,
        ValidationError.Severity,
        ValidationError.Exception.LineNumber,
        ValidationError.Exception.LinePosition,
        ValidationError.Exception.Message.Replace(",", " ")
                                         .Replace('\r', ' ').Replace('\n', ' ')
                                         .Replace("  ", " "));

    }
    #endregion
  }

  public static class XmlElementValidationErrorExtensions
  {
    /// <summary>
    /// Writes one labelled block per record, followed by a blank line; an empty list gives an empty
    /// string. Line number, position and message are taken from ValidationError.Exception.
    /// </summary>
    public static string ToTextOutput(this List<XmlElementValidationError> recs)
    {
      StringBuilder sb = new StringBuilder();
      foreach (var rec in recs)
      {
        sb.AppendLine("AppVer: " + rec.ApplicationVersion);
        sb.AppendLine("PwVer: " + rec.PathwaysVersion);
        sb.AppendLine("ParentName: " + rec.ParentName);
        sb.AppendLine("ElementName: " + rec.ElementName);
        sb.AppendLine("TagWithErrorName: " + rec.TagWithErrorName);
        sb.AppendLine("TagValue: " + rec.TagWithErrorValue);
        sb.AppendLine("TagType: " + rec.TagWithErrorValueType);
        sb.AppendLine("Severity: " + rec.ValidationError.Severity);
        sb.AppendLine("LineNumber: " + rec.ValidationError.Exception.LineNumber);
        sb.AppendLine("LinePosition: " + rec.ValidationError.Exception.LinePosition);
        sb.AppendLine("Message: " + rec.ValidationError.Exception.Message);
        sb.AppendLine("");
      }

      return sb.ToString();
    }
  }

  /// <summary>
  /// Summary built by ValidateXml: the version strings, both flags, the timing string and the
  /// per-event error list.
  /// </summary>
  public class XmlValidationResult
  {
    /// <summary>
    /// True only if there are both no errors and no warnings found.
    /// </summary>
    public bool IsValidXml { get { return !HasErrors && !HasWarnings; } }

    public string FileName { get; set; }
    public string PathwaysVersion { get; set; }
    public string ApplicationVersion { get; set; }

    public string TimeToValidateXml { get; set; }

    /// <summary>
    /// Set by the validation handler when an event of any severity other than Warning is recorded.
    /// </summary>
    public bool HasErrors { get; set; }

    /// <summary>
    /// Set by the handler for Warning events; warnings alone still make IsValidXml false.
    /// </summary>
    public bool HasWarnings { get; set; }

    /// <summary>
    /// One entry for each validation error or warning that was reported.
    /// </summary>
    public List<XmlElementValidationError> XmlElementValidationErrors { get; set; 
    }

    #region Overrides

    public override string ToString()
    {
      return string.Format(
        "appver={0} pwver={1} valid={2} file={3}",
        ApplicationVersion,
        PathwaysVersion,
        IsValidXml,
        FileName);
    }
    #endregion
  }

}
