using System.Xml;

namespace FENSALIX.Framework.Xml {
	/// <summary>
	/// Extension methods over XmlNode. Every Required reader throws FENSALIXXmlParseException when
	/// the XPath selects no node; every Optional reader returns null (or an empty string for
	/// ReadOptionalElementAsText) instead. Conversion errors from XmlConvert or Enum.Parse are not
	/// caught and reach the caller unchanged.
	/// </summary>
	public static class AdvancedXmlNode {
		/// <summary>
		/// Read a required element from a SourceNode as text. This method will throw a FENSALIXXmlParseException if the
		/// node does not exist. If the node exists but has no value, this method will return an empty string
		/// </summary>
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static string ReadRequiredElement(this XmlNode node, string tagName) => ReadRequiredElement(node, tagName, null);
		/// <summary>
		/// Read a required element from a SourceNode as text. This method will throw a FENSALIXXmlParseException if the
		/// node does not exist. If the node exists but has no value, this method will return an empty string
		/// </summary>
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static string ReadRequiredElement(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			// The overloads without a namespace manager pass null, so prefixed XPath expressions
			// only resolve through this overload.
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// InnerText joins the text of all descendants, so an element with child elements
			// yields their concatenated text, not markup.
			return node.InnerText;
		}

		/// <summary>
		/// Read a required element from a SourceNode as XML. This method will throw a FENSALIXXmlParseException if the
		/// node does not exist. If the node exists but has no value, this method will return an empty string
		/// </summary>
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static string ReadRequiredElementAsXml(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsXml(sourceNode, xPath, null);
		/// <summary>
		/// Read a required element from a SourceNode as XML. This method will throw a FENSALIXXmlParseException if the
		/// node does not exist. If the node exists but has no value, this method will return an empty string
		/// </summary>
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static string ReadRequiredElementAsXml(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// InnerXml keeps child markup; an element holding only text returns that text with XML
			// escaping applied.
			return node.InnerXml;
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static T ReadRequiredElementAsEnumName<T>(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsEnumName<T>(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static T ReadRequiredElementAsEnumName<T>(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// Enum.Parse here is case-sensitive and also accepts a numeric string or a
			// comma-separated list of names, so values outside the declared members can come back.
			return (T)System.Enum.Parse(typeof(T), node.InnerText);
		}

		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static object ReadRequiredElementAsEnumID<T>(this XmlNode sourceNode, string xPath, System.Type enumType) => ReadRequiredElementAsEnumID<T>(sourceNode, xPath, null, enumType);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static object ReadRequiredElementAsEnumID<T>(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager, System.Type enumType) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			string enumString = node.InnerText;
			// The cast to T inside foreach fails at run time unless T matches the element type of
			// enumType's values.
			foreach (T enumMatchItem in System.Enum.GetValues(enumType)) {
				// Matching compares case-insensitively against each value's ToString of T, so when
				// T is the enum type this matches member names and when T is int it matches
				// numeric IDs.
				if (string.Compare(enumString, enumMatchItem!.ToString(), true) == 0) {
					// The original text is parsed, not the matched item, so the result is boxed as
					// enumType rather than T.
					return System.Enum.Parse(enumType, enumString, true);
				}
			}
			// An unmatched value raises FENSALIXException rather than the parse exception used for
			// a missing node.
			throw new FENSALIXException($"Unknown enum value '{enumString}'");
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static decimal ReadRequiredElementAsDecimal(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsDecimal(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static decimal ReadRequiredElementAsDecimal(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// XmlConvert uses the invariant XML Schema lexical form, so "1.5" parses and "1,5"
			// throws whatever the current culture is.
			return XmlConvert.ToDecimal(node.InnerText);
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static bool ReadRequiredElementAsBoolean(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsBoolean(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static bool ReadRequiredElementAsBoolean(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// XmlConvert.ToBoolean accepts only "true", "false", "1" and "0"; "True" or "yes"
			// throw FormatException.
			return XmlConvert.ToBoolean(node.InnerText);
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static int ReadRequiredElementAsInt32(this XmlNode node, string tagName) => ReadRequiredElementAsInt32(node, tagName, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static int ReadRequiredElementAsInt32(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			return XmlConvert.ToInt32(node.InnerText);
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static long ReadRequiredElementAsInt64(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsInt64(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static long ReadRequiredElementAsInt64(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			return XmlConvert.ToInt64(node.InnerText);
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static System.DateTime ReadRequiredElementAsDateTime(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsDateTime(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static System.DateTime ReadRequiredElementAsDateTime(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			// Local mode converts a value carrying an offset or Z into local time; a value without
			// one is taken as local time.
			return XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
		}


		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static System.Guid ReadRequiredElementAsGuid(this XmlNode sourceNode, string xPath) => ReadRequiredElementAsGuid(sourceNode, xPath, null);
		/// <exception cref="FENSALIXXmlParseException"></exception>
		public static System.Guid ReadRequiredElementAsGuid(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				throw new FENSALIXXmlParseException(xPath);
			}
			return XmlConvert.ToGuid(node.InnerText);
		}


		/// <summary>
		/// Unlike ReadOptionalElementAsText, a missing node gives null here, so callers can tell
		/// absent from empty.
		/// </summary>
		public static string? ReadOptionalElement(this XmlNode sourceNode, string xPath) => ReadOptionalElement(sourceNode, xPath, null);
		public static string? ReadOptionalElement(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : node.InnerText);
		}

		public static string ReadOptionalElementAsText(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsText(sourceNode, xPath, null);
		public static string ReadOptionalElementAsText(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			// A missing node and an empty element both give an empty string, so the two cannot be
			// told apart.
			return node is null ? string.Empty : node.InnerText;
		}

		public static string? ReadOptionalElementAsXml(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsXml(sourceNode, xPath, null);
		public static string? ReadOptionalElementAsXml(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : node.InnerXml);
		}

		public static object? ReadOptionalElementAsEnumName(this XmlNode sourceNode, string xPath, System.Type enumType) => ReadOptionalElementAsEnumName(sourceNode, xPath, null, enumType);
		public static object? ReadOptionalElementAsEnumName(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager, System.Type enumType) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				return null;
			}
			// IsDefined checks the exact, case-sensitive name or a numeric string equal to a
			// defined value; flag combinations such as "A, B" are rejected.
			if (System.Enum.IsDefined(enumType, node.InnerText)) {
				return System.Enum.Parse(enumType, node.InnerText);
			} else {
				// Only a present but undefined value throws; a missing node still returns null.
				throw new FENSALIXEnumSwitchException(node.InnerText);
			}
		}

		public static object? ReadOptionalElementAsEnumID(this XmlNode sourceNode, string xPath, System.Type enumType) => ReadOptionalElementAsEnumID(sourceNode, xPath, null, enumType);
		public static object? ReadOptionalElementAsEnumID(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager, System.Type enumType) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			if (node is null) {
				return null;
			}
			string enumString = node.InnerText;
			// Unboxing each value to int throws InvalidCastException unless enumType's underlying
			// type is int.
			foreach (int enumMatchItem in System.Enum.GetValues(enumType)) {
				// Matching is against the numeric value as text, so "2" matches and a member name
				// does not.
				if (string.Compare(enumString, enumMatchItem.ToString(), true) == 0) {
					return System.Enum.Parse(enumType, enumString);
				}
			}
			throw new FENSALIXException($"Unknown enum value '{enumString}'");
		}

		public static long? ReadOptionalElementAsInt64(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsInt64(sourceNode, xPath, null);
		public static long? ReadOptionalElementAsInt64(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			// Only a missing node yields null; an empty or non-numeric element still throws
			// FormatException.
			return (node is null ? null : (long?)XmlConvert.ToInt64(node.InnerText));
		}

		public static int? ReadOptionalElementAsInt32(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsInt32(sourceNode, xPath, null);
		public static int? ReadOptionalElementAsInt32(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : (int?)XmlConvert.ToInt32(node.InnerText));
		}

		public static decimal? ReadOptionalElementAsDecimal(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsDecimal(sourceNode, xPath, null);
		public static decimal? ReadOptionalElementAsDecimal(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : (decimal?)XmlConvert.ToDecimal(node.InnerText));
		}

		public static System.DateTime? ReadOptionalElementAsDateTime(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsDateTime(sourceNode, xPath, null);
		public static System.DateTime? ReadOptionalElementAsDateTime(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : (System.DateTime?)XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local));
		}

		public static bool? ReadOptionalElementAsBoolean(this XmlNode node, string tagName) => ReadOptionalElementAsBoolean(node, tagName, null);
		public static bool? ReadOptionalElementAsBoolean(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : (bool?)XmlConvert.ToBoolean(node.InnerText));
		}

		public static System.Guid? ReadOptionalElementAsGuid(this XmlNode sourceNode, string xPath) => ReadOptionalElementAsGuid(sourceNode, xPath, null);
		public static System.Guid? ReadOptionalElementAsGuid(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is null ? null : (System.Guid?)XmlConvert.ToGuid(node.InnerText));
		}

		public static byte? ReadOptionalElementAsByte(this XmlNode sourceNode, string xPath) {
			// This reader has no namespace-manager overload, so only unprefixed XPath expressions
			// resolve.
			var node = sourceNode.SelectSingleNode(xPath, null);
			// Values outside 0 to 255 throw OverflowException.
			return (node is null ? null : (byte?)XmlConvert.ToByte(node.InnerText));
		}

		public static bool NodeExists(this XmlNode sourceNode, string xPath) => NodeExists(sourceNode, xPath, null);
		public static bool NodeExists(this XmlNode sourceNode, string xPath, XmlNamespaceManager namespaceManager) {
			var node = sourceNode.SelectSingleNode(xPath, namespaceManager);
			return (node is not null);
		}
	}
}
