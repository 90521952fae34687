/*
 * Represents a report parameter that holds one optional referrer ID as a nullable int. The string
 * Value maps an empty string to no referrer and integer text to an ID. The archive XML stores the
 * ID as an optional element. Report output shows the referrer's name from the value provider, or
 * "All" when no ID is set.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class ReferrerReportViewParameter : ReportViewParameterBase
	{
		#region Constructors

		public ReferrerReportViewParameter()
		{
		}

		public ReferrerReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			string value)
			: base(id, reportID, ReportParameterType.Referrer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			Value = value;
		}

		public ReferrerReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			int? referrerID)
			: base(id, reportID, ReportParameterType.Referrer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			ReferrerID = referrerID;
		}

		#endregion Constructors

		#region Properties

		public override string Value
		{
			get
			{
				// A null ReferrerID formats as an empty string, which the setter turns back into
				// null.
				return string.Format("{0}", ReferrerID);
			}
			protected set
			{
				if (value == null)
				{
					// A null value leaves the current ReferrerID unchanged, whereas an empty
					// string clears it.
					return;
				}

				// Non-empty text must be an integer; int.Parse throws on anything else, such as
				// "12a".
				ReferrerID = string.IsNullOrEmpty(value) ? null : (int?)int.Parse(value);
			}
		}

		public int? ReferrerID { get; set; }

		public int? NotSetAdjustedValue
		{
			get
			{
				// Returns -1 when the value is flagged as not set; otherwise returns ReferrerID,
				// which may itself be null.
				return IsValueNotSet ? -1 : ReferrerID;
			}
		}

		#endregion Properties

		#region Xml Archiving

		private static class XmlTag
		{
			public const string Root = "referrerReportViewParameter";
			public const string ReferrerID = "referrerID";
			public const string ValueName = "value";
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
			ReferrerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReferrerID);	
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
		{
			// Always call the base implemenation first (so we write the standard custom element)
			base.WriteXml(xmlWriter, versionNumber);

			// Write our own bespoke element now
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReferrerID, ReferrerID);
		}

		public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
			// With no referrer the report shows "All"; otherwise the provider supplies the name
			// for the ID.
			if (ReferrerID != null)
			{
				XmlUtility.WriteRequiredElement(xmlWriter, "value", valueProvider.GetReferrerName((int)ReferrerID));
			}
			else
			{
				XmlUtility.WriteRequiredElement(xmlWriter, "value", "All");
			}
		}

		#endregion Xml Archiving
	}
}
