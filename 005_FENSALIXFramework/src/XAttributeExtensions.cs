/*
 * Lets callers read an attribute that may be absent: a null attribute yields null rather than
 * throwing, otherwise its text or its nullable boolean.
 */
using System.Xml.Linq;

namespace FENSALIX.Framework {
	public static class XAttributeExtensions {
		public static string? GetSafeValue(this XAttribute? element) {
			if (element is null) {
				return null;
			} else {
				return element.Value;
			}
		}

		public static bool? GetSafeValueAsBoolean(this XAttribute? element) {
			if (element is null) {
				return null;
			} else {
				return XmlConverter.XmlToNullableBoolean(element.Value);
			}
		}
	}
}
