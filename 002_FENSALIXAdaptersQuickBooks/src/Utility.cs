/*
 * Holds stateless helpers that turn domain values into qbXML text and back. Strings are truncated
 * and then filtered to printable ASCII. Read helpers search descendants by tag name and return
 * null when nothing matches. Write helpers skip null values entirely, so callers can pass optional
 * fields without checks. The header builders create the envelope in an empty document and return
 * the innermost element, where callers append their content.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Text.RegularExpressions;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.QuickBooks
{
	public static class Utility
	{
		public static string TruncateString(string s, int numberOfCharacters)
		{
			if (s == null)
			{
				return null;
			}
			// Truncation runs before filtering, so the result can be shorter than the limit. With
			// a limit of 8, "Main St\tApt" becomes "Main St\t" and then "Main St ". The limit must
			// not be negative, or Substring throws.
			int truncLength = (s.Length < numberOfCharacters) ? s.Length : numberOfCharacters;
			return ToQuickBooksCharacterSet(s.Substring(0, truncLength));
		}

		public static string ToQuickBooksCharacterSet(string inputString)
		{
			if (string.IsNullOrEmpty(inputString))
			{
				return inputString;
			}
			string result = inputString;
			// From http://www.developer.intuit.com/support/KnowledgeBase/solutionarticle/10001000427.html
			// Normalize white space in input string.
			var normalizeWhiteSpaceRegEx = new Regex("[\t\n\r:]");
			// The colon is replaced with a space along with tab, newline and carriage return.
			result = normalizeWhiteSpaceRegEx.Replace(result, " ");
			// Convert fancy left and right single quotation marks with straight quote mark.
			var singleQuoteRegEx = new Regex("[‘’]");
			result = singleQuoteRegEx.Replace(result, "'");
			// Convert fancy left and right double quotation mark with straight quote mark
			var doubleQuoteRegEx = new Regex("[“”]");
			result = doubleQuoteRegEx.Replace(result, "\"");
			// Remove characters that are not in the valid character set for QuickBooks
			var invalidCharactersRegEx = new Regex(@"[^!-~\u0020]");
			return invalidCharactersRegEx.Replace(result, string.Empty);
		}

		public static string ToQBDate(DateTime? datetime)
		{
			if (!datetime.HasValue)
			{
				return null;
			}
			// Only the date is written and the time is dropped. Month and day are zero-padded to
			// two digits, for example month 3 and day 9 give "-03-09", while the year is not
			// padded.
			string QBDate = datetime.Value.Year.ToString();
			QBDate += "-" + datetime.Value.Month.ToString().PadLeft(2, '0');
			QBDate += "-" + datetime.Value.Day.ToString().PadLeft(2, '0');
			return QBDate;
		}

		public static string ReadQBXmlNode(XmlElement doc, string elementTagName)
		{
			// GetElementsByTagName searches all descendants in document order, so the match may be
			// nested at any depth. InnerText joins the text of any nested elements.
			XmlNodeList elemList = doc.GetElementsByTagName(elementTagName);
			if (elemList.Count > 0)
			{
				return elemList[0].InnerText;
			}
			return null;
		}

		public static List<string> ReadQBXmlNodeMultiple(XmlElement doc, string elementTagName)
		{
			// Returns an empty list, never null, when no element matches.
			XmlNodeList elemList = doc.GetElementsByTagName(elementTagName);
			var response = new List<string>();
			if (elemList.Count > 0)
			{
				foreach (XmlNode elem in elemList)
				{
					response.Add(elem.InnerText);
				}
			}
			return response;
		}

		public static string ReadQBXmlRefNode(XmlElement doc, string elementTagName)
		{
			XmlNodeList elemList = doc.GetElementsByTagName(elementTagName);
			if (elemList.Count > 0)
			{
				// Looks only at direct children of the first match. It returns null if that
				// element has no FullName child.
				foreach (XmlElement childNode in elemList[0].ChildNodes)
				{
					if (childNode.LocalName == "FullName")
					{
						return childNode.InnerText;
					}
				}
				return null;
			}
			return null;
		}

		public static string ReadQBXmlRefNodeListID(XmlElement doc, string elementTagName)
		{
			XmlNodeList elemList = doc.GetElementsByTagName(elementTagName);
			if (elemList.Count > 0)
			{
				foreach (XmlElement childNode in elemList[0].ChildNodes)
				{
					if (childNode.LocalName == "ListID")
					{
						return childNode.InnerText;
					}
				}
				return null;
			}
			return null;
		}

		#region QuickBooks XmlWriter Methods
		/// <summary>
		/// QuickBooks Client/TAC XmlWriter
		/// </summary>
		public static XmlElement WriteQBXmlNode(XmlDocument doc, XmlElement parentElement, string nodeName, string nodeText)
		{
			// A null text adds nothing and returns null. An empty string creates an empty element,
			// which the header builders use to make container elements.
			if (nodeText == null)
			{
				return null;
			}

			XmlElement elem = doc.CreateElement(nodeName);
			parentElement.AppendChild(elem).InnerText = nodeText;
			return elem;
		}

		/// <summary>
		/// QuickBooks Client/TAC XmlWriter
		/// </summary>
		public static XmlElement WriteQBXmlNodeMultiple(XmlDocument doc, XmlElement parentElement, string nodeName, List<string> nodeTextList)
		{
			if (nodeTextList == null)
			{
				return null;
			}
			XmlElement elem = null;
			// Returns the last element created, or null when the list is empty.
			foreach (string nodeText in nodeTextList)
			{
				elem = doc.CreateElement(nodeName);
				parentElement.AppendChild(elem).InnerText = nodeText;
			}
			return elem;
		}

		public static void WriteQBXmlRefNode(
			XmlDocument doc, XmlElement parentElement, string refNodeName, string nodeText)
		{
			WriteQBXmlRefNode(doc, parentElement, refNodeName, nodeText, null);
		}

		public static void WriteQBXmlRefNode(XmlDocument doc, XmlElement parentElement, string refNodeName, string nodeText, string listID)
		{
			// When both values are given, ListID is appended before FullName inside the ref
			// element.
			if ((nodeText == null) && (listID == null))
			{
				return;
			}
			XmlElement refElement = doc.CreateElement(refNodeName);
			parentElement.AppendChild(refElement);

			if (listID != null)
			{
				XmlElement xmlListID = doc.CreateElement("ListID");
				refElement.AppendChild(xmlListID).InnerText = listID;
			}
			if (nodeText != null)
			{
				XmlElement xmlNodeText = doc.CreateElement("FullName");
				refElement.AppendChild(xmlNodeText).InnerText = nodeText;
			}
		}
		#endregion

		public static bool TextToBoolean(string text)
		{
			// The comparison is exact, so "True", "yes" and null all give false.
			return ((text == "1") || (text == "true"));
		}

		public static DateTime? TextToDateTime(string text)
		{
			if (text == null)
			{
				return null;
			}
			// Splits the value into a date part and a time part at 'T'. The date part is parsed
			// with the current culture. From the time part only the hour, minute and second are
			// kept, and any text after a second 'T' is ignored.
			string[] dateTimeParts = text.Split(new[] { 'T' });
			if (dateTimeParts.Length < 1)
			{
				return null;
			}
			DateTime date;
			if (DateTime.TryParse(dateTimeParts[0], out date))
			{
				if (dateTimeParts.Length == 1)
				{
					return date;
				}
				DateTime time;
				if (DateTime.TryParse(dateTimeParts[1], out time))
				{
					return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
				}
			}
			return null;
		}

		public static decimal? TextToDecimal(string text)
		{
			if (text == null)
			{
				return null;
			}
			decimal @decimal;
			// NumberStyles.Number with the invariant culture accepts a sign, a '.' decimal point
			// and ',' group separators, so "1,234.50" gives 1234.50. "$5" fails and returns null.
			if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out @decimal))
			{
				return @decimal;
			}
			return null;
		}

		public static int? TextToInt(string text)
		{
			if (text == null)
			{
				return null;
			}
			int @int;
			if (int.TryParse(text, out @int))
			{
				return @int;
			}
			return null;
		}

		public static XmlElement WriteQBXmlRequestHeader(
			XmlDocument doc, int requestID, OnError onError, string rqTag, string tag)
		{
			// The document must be empty, because XmlDocument accepts only one root element. The
			// processing instruction always states version 5.0, whatever version the caller uses.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"5.0\""));
			XmlElement envelope = doc.CreateElement("QBXML");
			doc.AppendChild(envelope);

			XmlElement msgs = WriteQBXmlNode(doc, envelope, "QBXMLMsgsRq", string.Empty);
			msgs.SetAttribute("onError", onError.ToString());

			XmlElement xrq = WriteQBXmlNode(doc, msgs, rqTag, string.Empty);
			xrq.SetAttribute("requestID", requestID.ToString());

			return WriteQBXmlNode(doc, xrq, tag, string.Empty);
		}

		public static XmlElement WriteQBXmlResponseHeader(XmlDocument doc, int requestID, int statusCode,
		                                                  string statusSeverity, string statusMessage, string rsTag, string tag)
		{
			// Builds the same envelope as the request header, but puts the status code, severity
			// and message as attributes on the response element.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"5.0\""));
			XmlElement envelope = doc.CreateElement("QBXML");
			doc.AppendChild(envelope);

			XmlElement xmsgs = WriteQBXmlNode(doc, envelope, "QBXMLMsgsRs", string.Empty);

			XmlElement xrs = WriteQBXmlNode(doc, xmsgs, rsTag, string.Empty);
			xrs.SetAttribute("requestID", requestID.ToString());
			xrs.SetAttribute("statusCode", statusCode.ToString());
			xrs.SetAttribute("statusSeverity", statusSeverity);
			xrs.SetAttribute("statusMessage", statusMessage);

			return WriteQBXmlNode(doc, xrs, tag, string.Empty);
		}
	}
}
