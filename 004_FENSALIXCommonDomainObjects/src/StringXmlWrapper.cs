/*
 * Wraps one string so it can be written to and read from XML, using a "string" root tag and a
 * required "value" element.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class StringXmlWrapper : XmlConvertableBase
	{
		#region Constructors
		/// <summary>
		/// Leaves the value null until ReadXml fills it.
		/// </summary>
		public StringXmlWrapper()
		{
		}

		public StringXmlWrapper(string value)
		{
			_value = value;
		}
		#endregion

		#region Member Variables
		private string _value;
		#endregion

		#region Properties
		public string Value
		{
			get { return _value; }
		}
		#endregion

		#region Overriden Instance Properties
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
		#endregion

		#region Xml Import and Export
		public override void ReadXml(XmlReader xmlReader)
		{
			// Overwrites any value given to the constructor.
			_value = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Value);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, _value);
		}
		#endregion

		#region Xml Tag Constants
		/// <summary>
		/// One set of tag names for XmlTagRoot, ReadXml and WriteXml, so writing and reading always
		/// match.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "string";

			public const string Value = "value";
		}
		#endregion
	}
}
