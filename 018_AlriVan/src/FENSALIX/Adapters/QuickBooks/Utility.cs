/*
 * Static helpers shared by the qbXML adapters. They build elements under a parent and read element
 * text by tag name. They convert qbXML text to bool, date, decimal and int, and clean strings down
 * to printable ASCII. They also write the standard request and response envelopes. Write helpers
 * skip null text, so callers can pass optional values unconditionally and get no element. Read
 * helpers return null, or an empty list, when a tag is absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;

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

            // Cuts first, then cleans, so the result can be shorter than the limit: "aéb" with 3
            // becomes "ab". A negative limit makes Substring throw.
            var length = s.Length < numberOfCharacters ? s.Length : numberOfCharacters;
            return ToQuickBooksCharacterSet(s.Substring(0, length));
        }

        public static string ToQuickBooksCharacterSet(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return inputString;
            }

            // Order matters: tabs, CR and LF become spaces, and curly quotes become straight ones,
            // before the last pass deletes everything outside space through tilde. Reversed, those
            // characters would be dropped instead of replaced. Each character is replaced
            // separately, so "A\r\nB" becomes "A  B" with two spaces.
            Regex regex1 = new Regex(@"[\t\n\r:]");
            string outputText = regex1.Replace(inputString, " "); // remove TAB,CR and/or LF and Colon
            Regex regex2 = new Regex(@"[‘’]");
            outputText = regex2.Replace(outputText, "'"); // replace open/close single quotes with single quote

            Regex regex3 = new Regex(@"[“”]");
            outputText = regex3.Replace(outputText, "\""); // replace open/close double quotes with double quote

            Regex regex4 = new Regex(@"[^!-~\u0020]");
            outputText = regex4.Replace(outputText, ""); // remove any character that's not printable ASCII

            return outputText;
        }

        public static string ToQBDate(DateTime? datetime)
        {
            if (datetime == null)
            {
                return null;
            }
            // Produces year-MM-dd, with month and day zero-padded and the year unpadded; the time
            // of day is dropped.
            return datetime.Value.Year.ToString() + "-" +
                datetime.Value.Month.ToString().PadLeft(2, '0') +
                "-" + datetime.Value.Day.ToString().PadLeft(2, '0');
        }

        public static string ReadQBXmlNode(XmlElement doc, string elementTagName)
        {
            // GetElementsByTagName searches every descendant, not only direct children, and the
            // first match in document order wins.
            XmlNodeList node = doc.GetElementsByTagName(elementTagName);           
            if (node.Count > 0)
                return node[0].InnerText;
            else
                return null;
        }

        public static List<string> ReadQBXmlNodeMultiple(XmlElement doc, string elementTagName)
        {
            // Gives an empty list, never null, when nothing matches.
            XmlNodeList nodeList = doc.GetElementsByTagName(elementTagName);
            var returnList = new List<string>();
            if (nodeList.Count > 0)
            {
                foreach (XmlNode node in nodeList)
                {
                    returnList.Add(node.InnerText);
                }
                return returnList;
            }
            else
                return returnList;
        }

        public static string ReadQBXmlRefNode(XmlElement doc, string elementTagName)
        {
            XmlNodeList node = doc.GetElementsByTagName(elementTagName);
            if (node.Count > 0)
            {
                XmlElement element = node[0] as XmlElement;
                // Only direct children of the first matching element are scanned, each cast to
                // XmlElement; a ref element without FullName yields null.
                foreach (XmlElement child in element.ChildNodes)
                {
                    if (child.LocalName == "FullName")
                    {
                        return child.InnerText;
                    }
                }
                return null;
            }
            else
                return null;
        }

        public static string ReadQBXmlRefNodeListID(XmlElement doc, string elementTagName)
        {
            XmlNodeList node = doc.GetElementsByTagName(elementTagName);
            if (node.Count > 0)
            {
                XmlElement element = node[0] as XmlElement;
                // Same lookup as ReadQBXmlRefNode, but returns the ListID child's text.
                foreach (XmlElement child in element.ChildNodes)
                {
                    if (child.LocalName == "ListID")
                    {
                        return child.InnerText;
                    }
                }
                return null;
            }
            else
                return null;
        }

        public static XmlElement WriteQBXmlNode(XmlDocument doc, XmlElement parentElement, string nodeName, string nodeText)
        {
            // Null text writes nothing and returns null. string.Empty creates an empty element,
            // which is how callers build container elements.
            if (nodeText == null)
                return null;

            XmlElement node = doc.CreateElement(nodeName);
            XmlElement newNode = (XmlElement)parentElement.AppendChild(node);
            newNode.InnerText = nodeText;

            return newNode;
        }

        public static XmlElement WriteQBXmlNodeMultiple(XmlDocument doc, XmlElement parentElement, string nodeName, List<string> nodeTextList)
        {
            if (nodeTextList == null)
                return null;

            XmlElement node = null;

            foreach (var nodeText in nodeTextList)
            {
                node = doc.CreateElement(nodeName);
                XmlElement newNode = (XmlElement)parentElement.AppendChild(node);
                newNode.InnerText = nodeText;
            }

            // Returns the last element created, or null for an empty list.
            return node;
        }

        /// <summary>
        /// Write node with RefName child node
        /// </summary>
        public static void WriteQBXmlRefNode(XmlDocument doc, XmlElement parentElement, string refNodeName, string nodeText )
        {
            WriteQBXmlRefNode(doc, parentElement, refNodeName, nodeText, null);
        }

        public static void WriteQBXmlRefNode(XmlDocument doc, XmlElement parentElement, string refNodeName, string nodeText, string listID)
        {
            // Child order is ListID, then FullName. Each is written only when not null, and with
            // both null no ref element is created at all.
            if (nodeText == null && listID == null) return;

            XmlElement node = doc.CreateElement(refNodeName);
            parentElement.AppendChild(node);

            if (listID != null)
            {
                XmlElement idNode = doc.CreateElement("ListID");
                node.AppendChild(idNode).InnerText = listID;
            }
            

            if (nodeText != null)
            {
                XmlElement nameNode = doc.CreateElement("FullName");
                node.AppendChild(nameNode).InnerText = nodeText;
            }
        }

        public static bool TextToBoolean(string text)
        {
            // Case-sensitive: only exactly "1" or "true" give true; "True", "yes" or null give
            // false.
            return (text == "1" || text == "true" ? true : false);
        }

        public static DateTime? TextToDateTime(string text)
        {
            if (text == null) return null;

            // Splits at 'T' and parses the part before it as the date and the part after it as the
            // time, using the current culture. Anything after a second 'T' is ignored.
            string[] values = text.Split('T');
            if (values.Length < 1) return null;

            DateTime parsedDate;
            if (DateTime.TryParse(values[0], out parsedDate) )
            {
                // A string with no 'T' returns that date at midnight.
                if (values.Length == 1) return parsedDate;

                DateTime parsedTime;
                if (DateTime.TryParse(values[1], out parsedTime))
                {
                    // Only hour, minute and second are taken from the time part. If the time part
                    // fails to parse, the result is null even though the date parsed.
                    return new DateTime(parsedDate.Year, parsedDate.Month, parsedDate.Day, parsedTime.Hour, parsedTime.Minute, parsedTime.Second);
                }
            }

            return null;
        }

        public static decimal? TextToDecimal(string text)
        {
            if (text == null) return null;

            decimal parsedDecimal;
            // Parses with the current culture; unparseable text gives null, the same as absent
            // text.
            if (decimal.TryParse(text, out parsedDecimal))
            {
                return parsedDecimal;
            }

            return null;
        }

        public static int? TextToInt(string text)
        {
            if (text == null) return null;

            int parsedInt;
            // Same pattern as TextToDecimal: null for absent or non-integer text, including values
            // beyond the int range.
            if (int.TryParse(text, out parsedInt))
            {
                return parsedInt;
            }

            return null;
        }

        public static XmlElement WriteQBXmlRequestHeader(XmlDocument doc, int requestID, OnError onError, string rqTag, string tag)
        {
            // Expects an empty XmlDocument, since a second declaration or root element cannot be
            // added. The processing instruction here always says version 5.0, whatever version the
            // caller targets.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"5.0\""));

            XmlElement rootElement = doc.CreateElement("QBXML");
            doc.AppendChild(rootElement);

            XmlElement QBXMLMsgsRq = Utility.WriteQBXmlNode(doc, rootElement, "QBXMLMsgsRq", string.Empty);
            // The enum member name becomes the attribute value.
            QBXMLMsgsRq.SetAttribute("onError", onError.ToString());

            XmlElement msgRqNode = Utility.WriteQBXmlNode(doc, QBXMLMsgsRq, rqTag, string.Empty);
            msgRqNode.SetAttribute("requestID", requestID.ToString());

            // Returns the innermost <tag> element so the caller can append the request fields to
            // it.
            return Utility.WriteQBXmlNode(doc, msgRqNode, tag, string.Empty);
        }

        public static XmlElement WriteQBXmlResponseHeader(XmlDocument doc, int requestID, int statusCode, string statusSeverity, string statusMessage, string rsTag, string tag)
        {
            // Same envelope as the request header, but with QBXMLMsgsRs and the four status
            // attributes; the returned <tag> element is where the payload goes.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"5.0\""));

            XmlElement rootElement = doc.CreateElement("QBXML");
            doc.AppendChild(rootElement);

            XmlElement QBXMLMsgsRs = Utility.WriteQBXmlNode(doc, rootElement, "QBXMLMsgsRs", string.Empty);

            XmlElement msgRsNode = Utility.WriteQBXmlNode(doc, QBXMLMsgsRs, rsTag, string.Empty);
            msgRsNode.SetAttribute("requestID", requestID.ToString());
            msgRsNode.SetAttribute("statusCode", statusCode.ToString());
            msgRsNode.SetAttribute("statusSeverity", statusSeverity);
            msgRsNode.SetAttribute("statusMessage", statusMessage);

            return Utility.WriteQBXmlNode(doc, msgRsNode, tag, string.Empty);
        }

    }
}
