using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Holds FileName and _topNode between calls, so one instance should run one validation at a
	/// time. Each call returns its own result object.
	/// </summary>
	public class ProcurementXmlValidator
	{
		private string _topNode;
		private const string ErrorStart = "The element '";

		public List<ValidationEventArgs> ValidationErrors { get; set; }
		public List<XmlElementValidationError> PathwaysXmlElementValidationErrors { get; set; }
		public string TimeToValidateXml { get; set; }
		public string FileName { get; set; }

		public event EventHandler<ValidationEventArgs> ValidationMessage;

		/// <summary>
		/// Validates the xml file found at the path passed as parameter.
		/// </summary>
		/// <param name="xmlSchemaSetDefinition">XML Schema set e.g. Procurement</param>
		/// <param name="xmlFilePath">Complete path to xml file</param>
		public ProcurementXmlValidationResult Validate(XmlSchemaSetDefinition xmlSchemaSetDefinition, string xmlFilePath)
		{
			// A missing file throws before FileName is set, so FileName keeps the previous call's
			// path.
			if (!File.Exists(xmlFilePath))
			{
				throw new FileNotFoundException("xsd validation failed. Cannot find filepath: " + xmlFilePath);
			}

			FileName = xmlFilePath;

			try
			{
				string xmlToValidate = File.ReadAllText(xmlFilePath);
				return ValidateXml(xmlSchemaSetDefinition, xmlToValidate);
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		public ProcurementXmlValidationResult ValidateXml(XmlSchemaSetDefinition xmlSchemaSetDefinition, string xmlString)
		{
			ProcurementXmlValidationResult validationResult = new ProcurementXmlValidationResult();

			validationResult.XmlValidationErrors = new List<ProcurementXmlValidationError>();
			validationResult.HasErrors = false;
			validationResult.HasWarnings = false;

			/*
			 * For performance debugging of NFR of a subsecond validation timing
			 */
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();

			XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
			xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
			// Without this flag, warnings are never raised and HasWarnings stays false.
			xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
			xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
			xmlReaderSettings.CheckCharacters = true;
			xmlReaderSettings.CloseInput = true;
			xmlReaderSettings.ValidationType = ValidationType.Schema;
			xmlReaderSettings.Schemas = xmlSchemaSetDefinition.XmlSchemaSet;

			xmlReaderSettings.ValidationEventHandler += (o, e) =>
			{
				XmlReader reader = o as XmlReader;
				if (reader == null)
				{
					Debugger.Break();
				}

				string[] split;
				string xmlFailedSchemaRuleValidationXpath = string.Empty;

				// Sample message: 	"The element 'child' has an invalid value according to its data type. 
				//					"Argument: [Integer parse error]."";
				if (e.Message.StartsWith(ErrorStart))
				{
					split = e.Message.Split('\'');
					// split[1] is the text between the first two single quotes. For "The element
					// 'child' has an invalid value", it gives "child".
					xmlFailedSchemaRuleValidationXpath = split[1];
				}

				validationResult.XmlValidationErrors.Add(new ProcurementXmlValidationError()
				{
					FileName = this.FileName,
					ValidationError = e,
					ParentName = _topNode,
					ElementName = xmlFailedSchemaRuleValidationXpath,
					TagWithErrorName = reader.Name,
					TagWithErrorValue = reader.Value,
					TagWithErrorValueType = reader.ValueType.ToString(),
					Depth = reader.Depth
				});

				// Extra in case we have to flag errors and warnings to supplier.
				if (e.Severity == XmlSeverityType.Warning)
				{
					// Any error or warning severity sets its flag. Both flags can end up true.
					validationResult.HasWarnings = true;
				}
				else
				{
					validationResult.HasErrors = true;
				}

				if (this.ValidationMessage != null)
				{
					// Subscribers are called after the error is recorded in the result.
					this.ValidationMessage(this, e);
				}

				return;
			};

			XmlDocument myXDoc;

			try
			{
				// Calls sharing the same schema set definition run one after another.
				lock (xmlSchemaSetDefinition)
				{
					// The reader validates the reindented text, so reader positions refer to that
					// text, not the input.
					xmlString = FormatXml(xmlString);

					myXDoc = new XmlDocument();
					myXDoc.XmlResolver = null;
					// Malformed XML throws here, before schema validation, and is wrapped at the
					// catch below.
					myXDoc.LoadXml(xmlString);

					// Retrieve the local element name in the loaded document. Local Element is the element just below the root element.
					_topNode = String.Empty;
					using (XmlReader reader = XmlReader.Create(new StringReader(xmlString), xmlReaderSettings))
					{
						while (reader.Read())
						{
							if (reader.Depth == 1)
							{
								// Errors raised mid-read get the depth-1 name seen so far as
								// ParentName. It is empty before the first such element. After the
								// loop, _topNode holds the last depth-1 element.
								_topNode = reader.Name;
							}
						}
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// Parse and reader failures all surface as FENSALIXException, with the cause kept
				// as the inner exception.
				throw new FENSALIXException("Schema validation error", ex);
			}

			stopWatch.Stop();
			// Get the elapsed time as a TimeSpan value.
			TimeSpan ts = stopWatch.Elapsed;

			// The last part is hundredths of a second. An elapsed time of 1.234 s gives
			// "00:00:01.23".
			validationResult.TimeToValidateXml = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

			return validationResult;
		}

		/// <summary>
		/// Formats the input XML by loading it into XML Document and then saving it.
		/// </summary>
		/// <param name="inputXml">Xml to format</param>
		/// <returns>Formatted Xml</returns>
		public static String FormatXml(String inputXml)
		{
			var xmlDocument = new XmlDocument();
			// With no resolver, external resources referenced by the document are not fetched
			// while it loads.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(new StringReader(inputXml));

			StringBuilder stringBuilder = new StringBuilder();

			using (XmlTextWriter xmlTextWriter = new XmlTextWriter(new StringWriter(stringBuilder)))
			{
				xmlTextWriter.Formatting = Formatting.Indented;
				xmlDocument.Save(xmlTextWriter);
			}

			return stringBuilder.ToString();
		}
	}
}
