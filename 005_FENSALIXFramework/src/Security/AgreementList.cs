/*
 * Keeps a set of agreement type codes, built from a collection or from XML, and answers whether a
 * code is present. Each code is both key and value in a dictionary, which gives the lookups and
 * rejects duplicates. A list is rebuilt from the dictionary after construction and after ReadXml,
 * and ToArray copies from it. WriteXml emits one agreement element per code, with the code in a
 * typeCode attribute, which is the shape ReadXml reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Framework.Security {
	public sealed class AgreementList : XmlConvertableBase {
		public AgreementList()
			: this(xmlTagRoot: XmlTag.Root, agreementList: new string[0]) { }


		public AgreementList(ICollection<string> agreementList)
			: this(xmlTagRoot: XmlTag.Root, agreementList: agreementList) { }


		/// <summary>
		/// Every code becomes both key and value, so the collection must hold distinct non-null
		/// codes; a repeat or a null makes Dictionary.Add throw.
		/// </summary>
		public AgreementList(string xmlTagRoot, ICollection<string> agreementList) {
			// Validate Parameters
			Asserter.AssertIsNotNull(parameterName: "locationList", value: agreementList);

			// Initialize
			_xmlTagRoot = xmlTagRoot;
			_agreementDictionary = new Dictionary<string, string>();

			// Convert to internal Dictionary
			foreach(string agreement in agreementList)
				_agreementDictionary.Add(key: agreement, value: agreement);

			// Create internal list of values
			_agreementList = new List<string>(collection: _agreementDictionary.Values);
		}


		public int Count {
			[DebuggerStepThrough]
			get {
				return _agreementDictionary.Count;
			}
		}


		public bool HasAgreement(string agreementTypeCode) {
			// Return if the agreementTypeCode is in the dictionary
			return _agreementDictionary.ContainsKey(key: agreementTypeCode);
		}


		public string[] ToArray() {
			// Return the internal array
			return _agreementList.ToArray();
		}


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			[DebuggerStepThrough]
			get {
				return _xmlTagRoot;
			}
		}


		public override void ReadXml(XmlReader xmlReader) {
			// Reads sibling agreement elements while the reader sits on one. Codes are added to
			// those the constructor already stored, so a repeated code throws.
			while(xmlReader.Name == XmlTag.AgreementElement) {
				// Add the agreement type code
				string agreementTypeCode
					= xmlReader.GetAttribute(name: XmlTag.AgreementTypeCode)
					;

				_agreementDictionary.Add(key: agreementTypeCode, value: agreementTypeCode);

				// Skip to the next agreement
				xmlReader.Skip();
				// Skip leaves the element and its children. MoveToContent then passes whitespace
				// and comments, so the loop test sees the next element or the enclosing end tag.
				xmlReader.MoveToContent();
			}

			// Create internal list of values
			_agreementList = new List<string>(collection: _agreementDictionary.Values);
		}


		public override void WriteXml(XmlWriter xmlWriter) {

			foreach(string agreement in _agreementDictionary.Values) {
				xmlWriter.WriteStartElement(localName: XmlTag.AgreementElement);
				xmlWriter.WriteAttributeString(localName: XmlTag.AgreementTypeCode, value: agreement);
				xmlWriter.WriteEndElement();
			}
		}
		#endregion


		#region XmlTag
		public class XmlTag {
			public const string Root = "agreementList";
			public const string AgreementElement = "agreement";
			public const string AgreementTypeCode = "typeCode";
		}
		#endregion


		#region Private Member Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _xmlTagRoot;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, string> _agreementDictionary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<string> _agreementList;
		#endregion
	}
}
