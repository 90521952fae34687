using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a parameter to publish a report by.
	/// </summary>
	public interface IReportParameter
	{
		string XmlTagRoot { get; }
		/// <summary>
		/// Resolves ids to display names through valueProvider while writing the XML.
		/// </summary>
		void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider);
	}
}
