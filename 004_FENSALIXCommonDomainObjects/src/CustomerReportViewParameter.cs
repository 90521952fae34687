/*
 * Holds a report parameter whose value is a list of integer customer IDs, kept in the generic list
 * base under the Customer parameter type. A value arrives either as a string passed to the base or
 * as a ready sequence of IDs. Archive XML writes the base element and then the list. Report output
 * turns each ID into a display name through the supplied value provider.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class CustomerReportViewParameter : ReportViewListParameterBase<int>
	{
		#region Constructors

		public CustomerReportViewParameter()
		{
		}

		public CustomerReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			string value)
			: base(id, reportID, ReportParameterType.Customer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value)
		{
		}

		public CustomerReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			IEnumerable<int> customerIDs)
			: base(id, reportID, ReportParameterType.Customer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, customerIDs)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Returns the base ValueList itself, not a copy, so changes made through this property
		/// change the parameter.
		/// </summary>
		public List<int> CustomerIDs { get { return ValueList; } }

		#endregion Properties

		#region Parse Implementation

		/// <summary>
		/// Converts one string item to a customer ID for the generic base; int.Parse throws on
		/// non-numeric or out-of-range text such as "abc".
		/// </summary>
		protected override int convertFromString(string value)
		{
			return int.Parse(value);
		}

		#endregion Parse Implementation

		#region Xml Archiving

		private static class XmlTag
		{
			public const string Root = "customerReportViewParameter";
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Always call the base implemenation first (so we read in the standard custom element)
			base.ReadXml(xmlReader, versionNumber);

			// Read our own bespoke element now
			ValueList = new List<int>();
			// Reads into the new list assigned just above, so any IDs held before the read are
			// dropped, not merged.
			CollectionXmlConverter.ReadFullXml(xmlReader, (ICollection<int>)ValueList);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
		{
			// Always call the base implemenation first (so we write the standard custom element)
			base.WriteXml(xmlWriter, versionNumber);

			// Write our own bespoke element now
			CollectionXmlConverter.WriteFullXml(xmlWriter, (ICollection<int>)ValueList);
		}

		public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
			xmlWriter.WriteStartElement("list");
			// IDs for which the provider returns null are skipped, so the output can have fewer
			// items than CustomerIDs; an empty ID list yields an empty list element.
			foreach (int customerID in CustomerIDs)
			{
				ContactName customer = valueProvider.GetCustomerName(customerID);
				if (customer != null)
				{
					xmlWriter.WriteElementString("item", customer.FullNameReverse);
				}
			}
			xmlWriter.WriteEndElement();
		}
		#endregion Xml Archiving
	}
}
