/*
 * Reports a required XML element not found at a path; the XPathExpression overloads pass the
 * object itself to string.Format, so its ToString text appears in the message.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace FENSALIX.Framework
{
	public sealed class FENSALIXXmlParseException : FENSALIXException
	{
		public FENSALIXXmlParseException(string xPath)
			: base(string.Format("Required element '{0}' does not exist.", xPath))
		{
		}

		public FENSALIXXmlParseException(XPathExpression xPath)
			: base(string.Format("Required element '{0}' does not exist.", xPath))
		{
		}

		public FENSALIXXmlParseException(XPathExpression xPath, Exception ex)
			: base(string.Format("Required element '{0}' does not exist.", xPath), ex)
		{
		}
	}
}
