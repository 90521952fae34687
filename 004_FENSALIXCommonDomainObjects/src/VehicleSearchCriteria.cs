/*
 * Wraps one free-text search term string and converts it to and from XML under the
 * vehicleSearchCriteria root. The searchTerms element is read and written through the
 * optional-element helpers.
 */
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class VehicleSearchCriteria : Framework.XmlConvertableBase
	{
		#region XML Constants

		private class XmlTag
		{
			public const string Root = "vehicleSearchCriteria";
			public const string SearchTerms = "searchTerms";
		}

		#endregion

		public string SearchTerms { get; set; }
  
		#region IXmlConvertable Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			SearchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchTerms);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchTerms, SearchTerms);
		}

		#endregion
	}
}
