/*
 * Reads typed values out of an XML document by compiled XPath, evaluating every lookup against one
 * stored navigator that the caller supplies or that sits on the document element of a parsed
 * string. Each public reader goes through getNavigator, which applies the optional namespace
 * manager and selects a single node. Required readers throw FENSALIXXmlParseException when nothing
 * matches, and optional readers return null instead. Text is converted with XmlConvert, so
 * malformed values raise its exceptions unchanged.
 */
using System.Xml;
using System.Xml.XPath;

namespace FENSALIX.Framework.Xml {
	public sealed class AdvancedXPathNavigator {
		/// <summary>
		/// Reads run relative to the navigator's current position, which need not be the document
		/// element.
		/// </summary>
		public AdvancedXPathNavigator(XPathNavigator rootNode) {
			_root = rootNode;
		}

		public AdvancedXPathNavigator(string xml) {
			using var stringReader = new System.IO.StringReader(xml);
			// Inline DTDs are parsed, but with no resolver no external DTD or entity is loaded.
			using var xmlReader = new XmlTextReader(stringReader) { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
			var document = new XPathDocument(xmlReader, XmlSpace.Default);
			// Puts the root on the document element, so a relative XPath such as "child" resolves
			// beneath it rather than beneath the document node.
			_root = document.CreateNavigator().SelectSingleNode(ROOT_XPATH);
		}

		/// <summary>
		/// The same navigator serves every read, so moving it shifts the base for later lookups.
		/// </summary>
		public XPathNavigator Root => _root;

		public XmlNamespaceManager? NamespaceManager {
			get => _namespaceManager;
			set => _namespaceManager = value;
		}

		public string ReadRequiredElement(XPathExpression xPath) => getNavigator(xPath, true).Value;
		/// <summary>
		/// InnerXml returns the child markup: for &lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt; this
		/// yields "&lt;b&gt;x&lt;/b&gt;", where ReadRequiredElement gives "x".
		/// </summary>
		public string ReadRequiredElementAsXml(XPathExpression xPath) => getNavigator(xPath, true).InnerXml;
		public T ReadRequiredElementAsEnumName<T>(XPathExpression xPath) {
			string value = getNavigator(xPath, true).Value;
			return EnumUtility.ExplicitParse<T>(value);
		}
		public T ReadRequiredElementAsEnumValue<T>(XPathExpression xPath) {
			string enumString = getNavigator(xPath, true).Value;
			foreach (T enumMatchItem in System.Enum.GetValues(typeof(T))) {
				// Matches on the member's ToString, so this compares names case-insensitively,
				// then returns the matched member.
				if (string.Compare(enumString, enumMatchItem!.ToString(), true) == 0) {
					return enumMatchItem;
				}
			}
			throw new FENSALIXException($"Unknown enum value '{enumString}'");
		}
		public decimal ReadRequiredElementAsDecimal(XPathExpression xPath) => XmlConvert.ToDecimal(getNavigator(xPath, true).Value);
		/// <summary>
		/// XmlConvert accepts only XSD forms: "true", "false", "1" or "0" here, and "1.5" but not
		/// "1,5" for decimals.
		/// </summary>
		public bool ReadRequiredElementAsBoolean(XPathExpression xPath) => XmlConvert.ToBoolean(getNavigator(xPath, true).Value);
		public int ReadRequiredElementAsInt32(XPathExpression xPath) => XmlConvert.ToInt32(getNavigator(xPath, true).Value);
		public long ReadRequiredElementAsInt64(XPathExpression xPath) => XmlConvert.ToInt64(getNavigator(xPath, true).Value);
		/// <summary>
		/// Values carrying an offset or Z are converted to local time.
		/// </summary>
		public System.DateTime ReadRequiredElementAsDateTime(XPathExpression xPath) => XmlConvert.ToDateTime(getNavigator(xPath, true).Value, XmlDateTimeSerializationMode.Local);
		public System.Guid ReadRequiredElementAsGuid(XPathExpression xPath) => XmlConvert.ToGuid(getNavigator(xPath, true).Value);

		public string? ReadOptionalElement(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : navigator.Value);
		}
		/// <summary>
		/// A missing node and an empty one both yield an empty string.
		/// </summary>
		public string ReadOptionalElementAsText(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? string.Empty : navigator.Value);
		}
		public string? ReadOptionalElementAsXml(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : navigator.InnerXml);
		}

		/// <summary>
		/// The result is boxed as object, so absence can be returned as null for any T.
		/// </summary>
		public object? ReadOptionalElementAsEnumName<T>(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : EnumUtility.ExplicitParse<T>(navigator.Value));
		}
		public long? ReadOptionalElementAsInt64(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (long?)XmlConvert.ToInt64(navigator.Value));
		}
		public int? ReadOptionalElementAsInt32(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (int?)XmlConvert.ToInt32(navigator.Value));
		}
		public decimal? ReadOptionalElementAsDecimal(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (decimal?)XmlConvert.ToDecimal(navigator.Value));
		}
		public System.DateTime? ReadOptionalElementAsDateTime(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (System.DateTime?)XmlConvert.ToDateTime(navigator.Value, XmlDateTimeSerializationMode.Local));
		}
		public bool? ReadOptionalElementAsBoolean(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (bool?)XmlConvert.ToBoolean(navigator.Value));
		}
		public System.Guid? ReadOptionalElementAsGuid(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is null ? null : (System.Guid?)XmlConvert.ToGuid(navigator.Value));
		}

		public bool NodeExists(XPathExpression xPath) {
			var navigator = getNavigator(xPath, false);
			return (navigator is not null);
		}

		private XPathNavigator? getNavigator(XPathExpression xPath, bool isRequred) {
			if (_namespaceManager is not null) {
				// SetContext is stored on the caller's expression, so the manager stays attached
				// to it, and setting NamespaceManager to null later leaves that context in place.
				xPath.SetContext(_namespaceManager);
			}
			var navigator = _root.SelectSingleNode(xPath);
			if (isRequred && navigator is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			return navigator;
		}

		private XPathNavigator _root;
		private XmlNamespaceManager? _namespaceManager;
		/// <summary>
		/// Compiled once and shared by all instances.
		/// </summary>
		private static readonly XPathExpression ROOT_XPATH = XPathCompiler.Compile("/*");
	}
}
