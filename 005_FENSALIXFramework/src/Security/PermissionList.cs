using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Framework.Security {
	/// <summary>
	/// Permission codes keyed by themselves; duplicates throw ArgumentException.
	/// </summary>
	public sealed class PermissionList : XmlConvertableBase {
		public PermissionList()
			: this(xmlTagRoot: XmlTag.Root, permissionList: new string[0]) { }


		public PermissionList(ICollection<string> permissionList)
			: this(xmlTagRoot: XmlTag.Root, permissionList: permissionList) { }


		public PermissionList(string xmlTagRoot, ICollection<string> permissionList) {
			// Validate Parameters
			Asserter.AssertIsNotNull(parameterName: "permissionList", value: permissionList);

			// Initialize
			_xmlTagRoot = xmlTagRoot;
			_permissionDictionary = new Dictionary<string, string>();

			// Convert to internal Dictionary
			foreach(string permission in permissionList)
				_permissionDictionary.Add(key: permission, value: permission);

			// Create internal list of values
			_permissionList = new List<string>(collection: _permissionDictionary.Values);
		}


		public int Count {
			[DebuggerStepThrough]
			get {
				return _permissionDictionary.Count;
			}
		}


		public bool HasPermission(string permissionCode) {
			// Return if the permissionCode is in the dictionary
			return _permissionDictionary.ContainsKey(key: permissionCode);
		}


		/// <summary>
		/// Any-match semantics: true on the first held code, false for an empty or unmatched
		/// sequence. A null sequence throws on enumeration.
		/// </summary>
		public bool HasPermission(IEnumerable<string> permissionCodes) {
			foreach(string permission in permissionCodes) {
				// Return true if the permission is in the dictionary
				if(_permissionDictionary.ContainsKey(key: permission)) return true;
			}

			// Return false if we haven't already return true
			return false;
		}


		public string[] ToArray() {
			// Return the internal array
			return _permissionList.ToArray();
		}


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			[DebuggerStepThrough]
			get {
				return _xmlTagRoot;
			}
		}


		public override void ReadXml(XmlReader xmlReader) {
			// Reads consecutive permission elements and stops at the first other name.
			// Entries add to existing ones.
			while(xmlReader.Name == XmlTag.PermissionElement) {
				// Add the permission code
				string permissionCode
					= xmlReader.GetAttribute(name: XmlTag.PermissionCode)
					;

				// A missing code attribute gives a null key, which throws.
				_permissionDictionary.Add(key: permissionCode, value: permissionCode);

				// Skip to the next permission
				xmlReader.Skip();
				xmlReader.MoveToContent();
			}

			// Create internal list of values
			_permissionList = new List<string>(collection: _permissionDictionary.Values);
		}


		public override void WriteXml(XmlWriter xmlWriter) {

			foreach(string permission in _permissionDictionary.Values) {
				xmlWriter.WriteStartElement(localName: XmlTag.PermissionElement);
				xmlWriter.WriteAttributeString(localName: XmlTag.PermissionCode, value: permission);
				xmlWriter.WriteEndElement();
			}
		}
		#endregion


		#region XmlTag
		public class XmlTag {
			public const string Root = "permissionList";
			public const string PermissionElement = "permission";
			public const string PermissionCode = "code";
		}
		#endregion


		#region Private Member Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _xmlTagRoot;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, string> _permissionDictionary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<string> _permissionList;
		#endregion
	}
}
