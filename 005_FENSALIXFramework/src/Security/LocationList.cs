/*
 * Keeps a set of location codes, built from a collection or from XML, and answers whether a code
 * is present. Each code is both key and value in a dictionary, which gives the lookups and rejects
 * duplicates. A list is rebuilt from the dictionary after construction and after ReadXml, and
 * ToArray copies from it. WriteXml emits one location element per code, with the code in a code
 * attribute, which is the shape ReadXml reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Framework.Security {
	public sealed class LocationList : XmlConvertableBase {
		public LocationList()
			: this(xmlTagRoot: XmlTag.Root, locationList: new string[0]) { }


		public LocationList(ICollection<string> locationList)
			: this(xmlTagRoot: XmlTag.Root, locationList: locationList) { }


		/// <summary>
		/// The caller chooses the root tag, so the same list can be written under another element
		/// name. A duplicate or null code makes Dictionary.Add throw.
		/// </summary>
		public LocationList(string xmlTagRoot, ICollection<string> locationList) {
			// Validate Parameters
			Asserter.AssertIsNotNull(parameterName: "locationList", value: locationList);

			// Initialize
			_xmlTagRoot = xmlTagRoot;
			_locationDictionary = new Dictionary<string, string>();

			// Convert to internal Dictionary
			foreach(string location in locationList)
				_locationDictionary.Add(key: location, value: location);

			// Create internal list of values
			_locationList = new List<string>(collection: _locationDictionary.Values);
		}


		public int Count {
			[DebuggerStepThrough]
			get {
				return _locationDictionary.Count;
			}
		}


		public bool CheckLocationExists(string locationCode) {
			// Return if the locationCode is in the dictionary
			return _locationDictionary.ContainsKey(key: locationCode);
		}


		/// <summary>
		/// Returns a fresh copy, so changing the array does not change the list.
		/// </summary>
		public string[] ToArray() {
			return _locationList.ToArray();
		}


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			[DebuggerStepThrough]
			get {
				return _xmlTagRoot;
			}
		}


		public override void ReadXml(XmlReader xmlReader) {
			// Reads consecutive location elements and stops at the first other name.
			while(xmlReader.Name == XmlTag.LocationElement) {
				// Add the location code
				string locationCode
					= xmlReader.GetAttribute(name: XmlTag.LocationCode)
					;

				// A location element without a code attribute gives null here, and Add throws on a
				// null key. Codes are added to those already present, so a repeat also throws.
				_locationDictionary.Add(key: locationCode, value: locationCode);

				// Skip to the next location
				xmlReader.Skip();
				xmlReader.MoveToContent();
			}

			// Create internal list of values
			_locationList = new List<string>(collection: _locationDictionary.Values);
		}


		public override void WriteXml(XmlWriter xmlWriter) {

			foreach(string location in _locationDictionary.Values) {
				xmlWriter.WriteStartElement(localName: XmlTag.LocationElement);
				xmlWriter.WriteAttributeString(localName: XmlTag.LocationCode, value: location);
				xmlWriter.WriteEndElement();
			}
		}
		#endregion


		#region XmlTag
		public class XmlTag {
			public const string Root = "locationList";
			public const string LocationElement = "location";
			public const string LocationCode = "code";
		}
		#endregion


		#region Private Member Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _xmlTagRoot;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, string> _locationDictionary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<string> _locationList;
		#endregion
	}
}
