/*
 * Builds IdentityBase objects from XML whose identity element carries a type attribute naming an
 * IdentityType. The string overload opens a reader, moves it to the root element and hands it to
 * the reader overload. That overload creates an empty concrete identity and lets it read its own
 * content. The document overload instead finds the identity node by XPath and reads each concrete
 * type's fields itself, so both switches need the same IdentityType cases.
 */
using System;
using System.IO;
using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security {
	public static class IdentityFactory {


		public static IdentityBase Create(string serializedRepresentation) {
			try {
				// A null XmlResolver keeps the reader from fetching external resources named in
				// the text. Every failure here is wrapped in a FENSALIXException.
				using(XmlReader xmlReader = new XmlTextReader(new StringReader(serializedRepresentation)) { XmlResolver = null }) {
					// Move past the XML declaration
					xmlReader.MoveToContent();


					// Use reader directly
					return IdentityFactory.Create(xmlReader);
				}
			}
			catch(Exception ex) {
				throw new FENSALIXException("Error generating IdentityBase object from XML.", ex);
			}
		}


		public static IdentityBase Create(AdvancedXmlDocument xmlDocument) {
			try {
				// Get Identity
				string xpath
					= "//identity"
					;

				// //identity matches the first identity element at any depth. If that element
				// lacks a type attribute, the indexer below gives null and reading InnerText
				// throws, and the catch wraps that exception.
				System.Xml.XmlNode xmlIdentityNode
					= xmlDocument.SelectSingleNode(xpath: xpath)
					;

				Asserter.AssertIsNotNull(parameterName: "identity", value: xmlIdentityNode);

				// Read in Type
				string typeAsString
					= xmlIdentityNode.Attributes["type"].InnerText
					;

				IdentityType identityType
					= EnumUtility.ExplicitParse<IdentityType>(value: typeAsString)
					;

				IdentityBase identity;

				switch(identityType) {
					#region Unknown
					case IdentityType.Unknown:
						identity = new UnknownIdentity();
						break;
					#endregion

					#region Simple
					case IdentityType.Simple:
						// Read the Identity Information
						string name
							= AdvancedXmlNode.ReadRequiredElement(node: xmlIdentityNode, tagName: "name")
							;

						// Create the Identity Object
						identity = new SimpleIdentity(name: name);
						break;
					#endregion

					#region Worker
					case IdentityType.Worker:
						// Read the Identity Information
						string workerName
							= AdvancedXmlNode.ReadRequiredElement(node: xmlIdentityNode, tagName: "name")
							;

						int workerID
							= AdvancedXmlNode.ReadRequiredElementAsInt32(node: xmlIdentityNode, tagName: "workerID")
							;

						string displayName
							= AdvancedXmlNode.ReadRequiredElement(node: xmlIdentityNode, tagName: "displayName")
							;

						string firstName
							= AdvancedXmlNode.ReadRequiredElement(node: xmlIdentityNode, tagName: "firstName")
							;

						string lastName
							= AdvancedXmlNode.ReadRequiredElement(node: xmlIdentityNode, tagName: "lastName")
							;

						// This is the only optional field, and it falls back to false when the
						// element is absent.
						bool isServiceWriter
							= AdvancedXmlNode.ReadOptionalElementAsBoolean(node: xmlIdentityNode, tagName: "isServiceWriter") ?? false
							;

						// Create the Identity Object
						identity = new WorkerIdentity(
							name: workerName,
							workerID: workerID,
							displayName: displayName,
							firstName: firstName,
							lastName: lastName,
							isServiceWriter: isServiceWriter
						);
						break;
					#endregion

					#region default
					default:
						throw new FENSALIXEnumSwitchException(identityType);
					#endregion
				}

				// Return the result
				return identity;
			}
			catch(Exception ex) {
				throw new FENSALIXException("Error generating IdentityBase object from XML.", ex);
			}
		}


		/// <summary>
		/// This overload has no try block, so exceptions reach a direct caller unwrapped. The
		/// reader must sit on the identity element itself, because the type attribute is read
		/// before the reader moves.
		/// </summary>
		public static IdentityBase Create(XmlReader xmlReader) {
			IdentityBase identity;

			// Read the type parameter (identityType)
			string typeAsString
				= xmlReader.GetAttribute("type")
				;

			// An empty identity element is passed with Read, and ReadContentXml starts at whatever
			// follows. Otherwise ReadStartElement enters the element, and ReadEndElement needs the
			// closing tag right after the content the identity consumed.
			IdentityType identityType
				= EnumUtility.ExplicitParse<IdentityType>(value: typeAsString)
				;

			// Build the correct type
			identity = createConcreteIdentity(identityType: identityType);

			// Read the concrete element type's XML
			if(xmlReader.IsEmptyElement) {
				// Skip past the Identity element
				xmlReader.Read();

				// Use against concrete type
				identity.ReadContentXml(xmlReader: xmlReader);
			}
			else {
				// Skip past the Identity element
				xmlReader.ReadStartElement();

				// Use against concrete type
				identity.ReadContentXml(xmlReader: xmlReader);

				// Exit the element
				xmlReader.ReadEndElement();
			}

			// Return result
			return identity;
		}


		/// <summary>
		/// Uses the parameterless constructors so that ReadContentXml can fill the fields
		/// afterwards. An IdentityType with no case here throws FENSALIXEnumSwitchException.
		/// </summary>
		private static IdentityBase createConcreteIdentity(IdentityType identityType) {
			IdentityBase identity;

			switch(identityType) {
				case IdentityType.Unknown:
					identity = new UnknownIdentity();
					break;

				case IdentityType.Simple:
					identity = new SimpleIdentity();
					break;

				case IdentityType.Worker:
					identity = new WorkerIdentity();
					break;

				default:
					throw new FENSALIXEnumSwitchException(identityType);
			}

			// Return
			return identity;
		}
	}

}
