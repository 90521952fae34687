/*
 * Holds a first and last name with length limits and converts them to and from a person_name
 * element with first_name and last_name children. The three Deserialize overloads take a
 * positioned reader, a stream or a string. Each expects the root start tag first, then the two
 * children in that order. Serialize returns the XML either as a string or, with an XML
 * declaration, in a new segmented memory stream. Copy chains Serialize() into Deserialize(string).
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security {
	public sealed class PersonName : IXmlConvertable {
		#region Tags
		static readonly string tagPersonNameRoot = "person_name";

		static readonly string tagFirstName = "first_name";
		static readonly string tagLastName	= "last_name";
		#endregion


		#region Constructors
		public PersonName() {}


		/// <summary>
		/// The source must not be null, and its names pass through the validating setters again.
		/// </summary>
		public PersonName(PersonName personName) : this(personName.FirstName, personName.LastName) {}


		public PersonName(string firstName, string lastName) {
			FirstName		= firstName;
			LastName		= lastName;
		}
		#endregion


		#region Properties
		public string FirstName {
			get {
				return _firstName;
			}
			private set {
				Asserter.AssertIsValidString(parameterName: "FirstName", value: value, minLength: 1, maxLength: 30);
				_firstName = value;
			}
		}


		public string LastName {
			get {
				return _lastName;
			}
			private set {
				Asserter.AssertIsValidString(parameterName: "LastName", value: value, minLength: 1, maxLength: 30);
				_lastName = value;
			}
		}


		/// <summary>
		/// Joins the names with one space, so Ann and Lee give Ann Lee, and ReverseFullName gives
		/// Lee, Ann. With no names set, string.Format treats the nulls as empty, and this returns a
		/// single space.
		/// </summary>
		public string FullName {
			get {
				return string.Format("{0} {1}", _firstName, _lastName);
			}
		}


		public string ReverseFullName {
			get {
				return string.Format("{0}, {1}", _lastName, _firstName);
			}
		}
		#endregion


		#region IXmlConvertable Methods
		/// <summary>
		/// The reader must be on the person_name start tag. A FENSALIXException passes through
		/// unchanged, while any other exception is wrapped with the runtime type name.
		/// </summary>
		public void Deserialize(XmlReader xmlReader) {
			try {
				xmlReader.ReadStartElement();

				_firstName
					= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagFirstName)
					;

				_lastName
					= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagLastName)
					;
			}
			catch(FENSALIXException) {
				throw;
			}
			catch(Exception ex) {
				string exceptionMessage
					= string.Format("Error generating [{0}] from Stream", GetType().Name)
					;

				throw new FENSALIXException(exceptionMessage, ex);
			}
		}


		public void Deserialize(Stream stream) {
			try {
				// Comments and whitespace are dropped, so ReadRequiredElement meets the child
				// elements directly. CheckCharacters false lets characters outside the XML
				// character ranges through without an error.
				XmlReaderSettings settings = new XmlReaderSettings {
					IgnoreComments	= true,
					IgnoreWhitespace	= true,
					CheckCharacters	= false
				};

				// Disposing this reader does not close the caller's stream, because CloseInput
				// stays at its default of false.
				using(XmlReader xmlReader = XmlReader.Create(stream, settings)) {
					xmlReader.ReadStartElement();

					_firstName
						= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagFirstName)
						;

					_lastName
						= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagLastName)
						;
				}
			}
			catch(FENSALIXException) {
				throw;
			}
			catch(Exception ex) {
				string exceptionMessage
					= string.Format("Error generating [{0}] from Stream", GetType().Name)
					;

				throw new FENSALIXException(exceptionMessage, ex);
			}
		}


		public void Deserialize(string serializedRepresentation) {
			try {
				// A null XmlResolver stops external resources from being fetched. Here every
				// exception is wrapped, FENSALIXException included.
				using(XmlReader xmlReader = new XmlTextReader(new StringReader(serializedRepresentation)) { XmlResolver = null }) {
					// Move past the root element
					xmlReader.ReadStartElement();

					// Get the needed elements from XML
					_firstName
						= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagFirstName)
						;

					_lastName
						= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: tagLastName)
						;
				}
			}
			catch(Exception ex) {
				throw new FENSALIXException("Error generating PersonName object from XML.", ex);
			}
		}


		public Stream Serialize(Encoding encoding, uint allocationBufferSize) {
			SegmentedMemoryStream serializedStream
				= new SegmentedMemoryStream(allocationBlockSize: allocationBufferSize)
				;

			// leaveOpen keeps serializedStream usable after both writers are disposed. That
			// disposal runs after the return value is taken, and it is what flushes the XML into
			// the stream.
			using(StreamWriter streamWriter = new StreamWriter(stream: serializedStream, encoding: encoding, bufferSize: 1024, leaveOpen: true)) {
				using(XmlWriter xmlWriter = new XmlTextWriter(w: streamWriter)) {
					try {
						// The declaration names the encoding for Deserialize(Stream)
						xmlWriter.WriteStartDocument();

						// Start root element
						xmlWriter.WriteStartElement(localName: tagPersonNameRoot);

						XmlUtility.WriteRequiredElement(xmlWriter: xmlWriter, tagName: tagFirstName, tagValue: _firstName);
						XmlUtility.WriteRequiredElement(xmlWriter: xmlWriter, tagName: tagLastName, tagValue: _lastName);

						// Close root element
						xmlWriter.WriteEndElement();

						return serializedStream;
					}
					catch(Exception ex) {
						string exceptionMessage
							= string.Format("Error generating XML for [{0}].", GetType().Name)
							;

						throw new FENSALIXException(exceptionMessage, ex);
					}
				}
			}
		}


		public string Serialize() {
			StringWriter stringWriter = null;

			try {
				// Create string writer
				stringWriter
					= new StringWriter()
					;

				// No XML declaration is written here, unlike the stream overload, so the string
				// starts at the person_name tag.
				XmlWriter xmlTextWriter
					= new XmlTextWriter(stringWriter);

				// Root element
				xmlTextWriter.WriteStartElement(localName: tagPersonNameRoot);

				XmlUtility.WriteRequiredElement(xmlWriter: xmlTextWriter, tagName: tagFirstName, tagValue: _firstName);
				XmlUtility.WriteRequiredElement(xmlWriter: xmlTextWriter, tagName: tagLastName, tagValue: _lastName);

				// Close root element
				xmlTextWriter.WriteEndElement();

				return stringWriter.ToString();
			}
			catch(Exception ex) {
				throw new FENSALIXException("Error generating PersonName object XML.", ex);
			}
			finally {
				if(stringWriter != null) stringWriter.Close();
			}
		}


		/// <summary>
		/// Because of the round trip through the string form, the copy shares no state with the
		/// original.
		/// </summary>
		public IXmlConvertable Copy() {
			PersonName personName
				= new PersonName()
				;

			personName.Deserialize(serializedRepresentation: Serialize());
			return personName;
		}
		#endregion


		#region Local Attributes
		private string _firstName;
		private string _lastName;
		#endregion
	}
}
