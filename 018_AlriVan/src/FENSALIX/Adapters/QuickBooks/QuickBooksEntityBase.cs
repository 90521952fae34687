using System;
using System.Globalization;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// Base class for all QuickBooks Entities.
	/// </summary>
	public abstract class QuickBooksEntityBase
	{
		/// <summary>
		/// Null until an inheritor assigns one; QuickBooksID reads and writes go through this
		/// instance.
		/// </summary>
		private Key _key;

		/// <summary>
		/// (Read/Write) Sets the unique identifier for this object.
		/// </summary>
		public Key Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
			}
		}

		private int _requestID;

		/// <summary>
		/// Sets the request identifier written to and read from QBXML messages.
		/// </summary>
		public int RequestID
		{
			get
			{
				return _requestID;
			}
			set
			{
				_requestID = value;
			}
		}

		private string _messagePrefix;

		/// <summary>
		/// Set by inheritors for use in defining the message prolog
		/// </summary>
		public string MessagePrefix
		{
			get
			{
				return _messagePrefix;
			}
			set
			{
				_messagePrefix = value;
			}
		}

		/// <summary>
		/// Exposes the Key property of this instance to Adapters.
		/// </summary>
		public string QuickBooksID
		{
			get
			{
				// No key means no QuickBooks ID, which ToQBXmlAddRequest reads as a new record.
				if (Key == null)
				{
					return null;
				}
				return Key.QuickBooksID;
			}
			set
			{
				// Setting an ID without a key is silently ignored, so assign Key first.
				if (Key != null)
				{
					Key.QuickBooksID = value;
				}
			}
		}

		/// <summary>
		/// Accepts an XML document and an empty XML element to receive the values of this instance.
		/// </summary>
		/// <param name="doc">XmlDocument object</param>
		/// <param name="request">Empty XmlElement object to receive the request data</param>
		/// <param name="qbXmlVersion">Version of QBXML</param>
		/// <param name="isOnlineEdition">True for QB Online Edition</param>
		public virtual void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
		{
		}

		/// <summary>
		/// Populates the instance with the contents of a QBXML element
		/// </summary>
		/// <param name="requestElement">XmlElement holding the result set of this instance.</param>
		/// <param name="qbXmlVersion">Version of QBXML</param>
		/// <param name="isOnlineEdition">True for QB Online Edition</param>
		public virtual void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition) 
		{
		}

		/// <summary>
		/// Serializes this instance to QBXML as an entity message.
		/// </summary>
		/// <param name="qbXmlVersion">Version of QBXML</param>
		/// <param name="isOnlineEdition">True for QB Online Edition</param>
		/// <returns>Serialized entity message</returns>
		public string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
			// Builds an entity message wrapped in QBXML/XMLEntity rather than a request message
			// set, e.g. QBXML/XMLEntity/ReceivePaymentEntity/ReceivePayment.
			XmlDocument doc = new XmlDocument();					// The generated QBXML

			string entityElementPrefix;								// Entity Name for the generic entity header (ReceivePaymentEntity)
			string entityPrefix;									// Entity Name for the generic entity body (ReceivePayment)

			// Intialize the element names with the default values.
			entityElementPrefix = MessagePrefix + "Entity";
			entityPrefix = MessagePrefix;

			// Add the prolog.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			// The version uses the decimal's invariant-culture ToString, so 13.0 is written as
			// version="13.0".
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

			// Add the envelope.
			XmlElement outer = doc.CreateElement("QBXML");
			doc.AppendChild(outer);

			// Add the XMLEntity element.
			XmlElement xmlEntity = Utility.WriteQBXmlNode(doc, outer, "XMLEntity");

			// Add the request.
			XmlElement addRq = Utility.WriteQBXmlNode(doc, xmlEntity, entityElementPrefix);
			// Echoed back in responses so FromQBXml can restore it on this object.
			addRq.SetAttribute("requestID", RequestID.ToString());

			// Add the request body.
			XmlElement entityAdd = Utility.WriteQBXmlNode(doc, addRq, entityPrefix);

			// Perform inheritor action.
			SerializeQBPayload(doc, entityAdd, qbXmlVersion, isOnlineEdition);

			// OuterXml includes the declaration and processing instruction ahead of the envelope.
			return doc.OuterXml;
		}

		/// <summary>
		/// Loads a server response into this object.
		/// </summary>
		/// <param name="xml">qbXML response in string format.</param>
		/// <param name="qbXmlVersion">Version of QBXML.</param>
		/// <param name="isOnlineEdition">True for QB Online Edition.</param>
		public void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlDocument responseDoc = new XmlDocument();
			// Malformed XML throws an XmlException here before any field is changed.
			responseDoc.LoadXml(xml);
			XmlElement outer = responseDoc.DocumentElement;
			if (outer == null)
			{
				throw new ApplicationException("No root element found.");
			}
			XmlNodeList responseMessages = outer.ChildNodes;

			if (responseMessages.Count <= 0)
			{
				throw new ApplicationException("No XMLMsgsRs or XMLMsgsRq node found.");
			}
			// Only the first child of the root and its first child are read; further messages in
			// the same response are ignored.
			XmlNodeList entityRetRs = responseMessages[0].ChildNodes;

			if (entityRetRs.Count <= 0)
			{
				throw new ApplicationException("No Message Payload Node found.");
			}
			// A non-element first node, such as a comment or whitespace, yields a null
			// entityResult below, which inheritors receive as is.
			XmlNode entityRet = entityRetRs[0];
			if (entityRet == null)
			{
				return;
			}
			XmlElement entityResult = entityRet as XmlElement;

			// Call inheritor to convert the interior contents to the entity.
			DeserializeQBPayload(entityResult, qbXmlVersion, isOnlineEdition);

			// Extract the requestID
			if ((entityResult != null) && (entityResult.Attributes["requestID"] != null))
			{
				// Throws FormatException when the attribute is not an integer, after the payload
				// has already been loaded.
				RequestID = Int32.Parse(entityResult.Attributes["requestID"].Value);
			}
		}

		/// <summary>
		/// Serializes this instance to a QBXML add or modify request, continuing on errors.
		/// </summary>
		/// <param name="qbXmlVersion">Version of QBXML</param>
		/// <param name="isOnlineEdition">True for QB Online Edition</param>
		public string ToQBXmlAddRequest(decimal qbXmlVersion, bool isOnlineEdition)
		{
			// Defaults to continueOnError so one failing request does not stop others in the same
			// set.
			return ToQBXmlAddRequest(qbXmlVersion, isOnlineEdition, OnError.continueOnError);
		}

		/// <summary>
		/// Serializes this instance to a QBXML add or modify request.
		/// </summary>
		/// <param name="qbXmlVersion">Version of QBXML</param>
		/// <param name="isOnlineEdition">True for QB Online Edition</param>
		/// <param name="qbOnError">Action would need to be taken in case the status code of the response is an error according to specified value for error handling.</param>
		public virtual string ToQBXmlAddRequest(decimal qbXmlVersion, bool isOnlineEdition, OnError qbOnError)
		{
			XmlDocument doc = new XmlDocument();					// The generated QBXML
			string entityAddRqPrefix;								// Entity Name for the generic request header (CustomerAddRq)
			string entityAddPrefix;									// Entity Name for the generic request payload (CustomerAdd)

			// A null ID produces an add request; any ID, even an empty string, produces a modify
			// request.
			if (QuickBooksID == null)
			{
				// This is an add
				entityAddRqPrefix = MessagePrefix + "AddRq";
				entityAddPrefix = MessagePrefix + "Add";
			}
			else
			{
				// This is an edit
				entityAddRqPrefix = MessagePrefix + "ModRq";
				entityAddPrefix = MessagePrefix + "Mod";
			}

			// Add the prolog.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

			// Add the envelope.
			XmlElement outer = doc.CreateElement("QBXML");
			doc.AppendChild(outer);

			// Add the message set request.
			XmlElement qbXML = Utility.WriteQBXmlNode(doc, outer, "QBXMLMsgsRq");
			// The enum name is written verbatim, so its member names must match the attribute
			// values QuickBooks accepts.
			qbXML.SetAttribute("onError", qbOnError.ToString());

			XmlElement addRq = Utility.WriteQBXmlNode(doc, qbXML, entityAddRqPrefix);
			// Lets the caller match the response to this request by ID.
			addRq.SetAttribute("requestID", RequestID.ToString());

			// Add the request body.
			XmlElement entityAdd = Utility.WriteQBXmlNode(doc, addRq, entityAddPrefix);

			// Perform inheritor action.
			SerializeQBPayload(doc, entityAdd, qbXmlVersion, isOnlineEdition);

			return doc.OuterXml;
		}

		/// <summary>
		/// Loads an Add Request response into this object.
		/// </summary>
		/// <param name="xml">qbXML response in string format.</param>
		/// <param name="qbXmlVersion">Version of QBXML.</param>
		/// <param name="isOnlineEdition">True for QB Online Edition.</param>
		public virtual void FromQBXmlAddRequest(string xml, decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlDocument responseDoc = new XmlDocument();
			responseDoc.LoadXml(xml);
			XmlElement outer = responseDoc.DocumentElement;
			if (outer == null)
			{
				throw new ApplicationException("No root element found.");
			}
			XmlNodeList responseMessages = outer.ChildNodes;

			if (responseMessages.Count <= 0)
			{
				throw new ApplicationException("No XMLMsgsRs or XMLMsgsRq node found.");
			}
			// Expects the layout QBXML/QBXMLMsgsRs/<entity>Rs; only the first response in the set
			// is loaded.
			XmlNodeList entityRetRs = responseMessages[0].ChildNodes;

			if (entityRetRs.Count <= 0)
			{
				throw new ApplicationException("No Message Payload Node found.");
			}
			XmlNode entityRet = entityRetRs[0];
			if (entityRet == null)
			{
				return;
			}
			// Inheritors receive null here when the first node is not an element and must cope
			// with it.
			XmlElement entityResult = entityRet as XmlElement;

			// Call inheritor to convert the interior contents to the entity.
			DeserializeQBPayload(entityResult, qbXmlVersion, isOnlineEdition);

			// Extract the requestID
			if ((entityResult != null) && (entityResult.Attributes["requestID"] != null))
			{
				// The request ID is taken from the response element after the payload, overwriting
				// the value sent.
				RequestID = Int32.Parse(entityResult.Attributes["requestID"].Value);
			}
		}
	}
}
