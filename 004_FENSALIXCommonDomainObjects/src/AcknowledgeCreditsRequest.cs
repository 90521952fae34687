/*
 * Carries a request to acknowledge vendor credits and converts it to and from XML under the
 * acknowledgeCreditsRequest root. ReadXml and WriteXml walk the same sequence: the credit number,
 * the credited date and optional comments, then three nested collections, each handed to
 * CollectionXmlConverter with its own wrapper tag. XmlReader is forward-only, so the two methods
 * must keep this order in step; reordering one side shifts every later element.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class AcknowledgeCreditsRequest : XmlConvertableBase
	{
		public string VendorCreditNumber { get; set; }
		public System.DateTime CreditedDate { get; set; }
		public string Comments { get; set; }

		/// <summary>
		/// Two lists hold items of the same type and differ only in the wrapper tag they are
		/// serialized under. Readonly keeps each list instance fixed, so ReadXml and callers fill
		/// it rather than replace it.
		/// </summary>
		public readonly System.Collections.Generic.List<AcknowledgeCreditsRequestItem> AcknowledgableItems = new System.Collections.Generic.List<AcknowledgeCreditsRequestItem>();
		public readonly System.Collections.Generic.List<AcknowledgeCreditsRequestItem> SplitItems = new System.Collections.Generic.List<AcknowledgeCreditsRequestItem>();
		public readonly System.Collections.Generic.List<AttachmentHeader> Attachments = new System.Collections.Generic.List<AttachmentHeader>();

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			this.VendorCreditNumber = xmlReader.ReadRequiredElement(XmlTag.VendorCreditNumber);
			this.CreditedDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreditedDate);
			this.Comments = xmlReader.ReadOptionalElement(XmlTag.Comments);
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<AcknowledgeCreditsRequestItem>(xmlReader, this.AcknowledgableItems, XmlTag.AcknowledgableItems);
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<AcknowledgeCreditsRequestItem>(xmlReader, this.SplitItems, XmlTag.SplitItems);
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<AttachmentHeader>(xmlReader, this.Attachments, XmlTag.Attachments);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.VendorCreditNumber, this.VendorCreditNumber);
			// XmlDateTimeSerializationMode.Unspecified is the .NET mode that formats a DateTime
			// with no time-zone designator and no local/UTC conversion.
			xmlWriter.WriteRequiredElement(XmlTag.CreditedDate, this.CreditedDate, XmlDateTimeSerializationMode.Unspecified);
			xmlWriter.WriteOptionalElement(XmlTag.Comments, this.Comments);
			FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<AcknowledgeCreditsRequestItem>(xmlWriter, this.AcknowledgableItems, XmlTag.AcknowledgableItems);
			FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<AcknowledgeCreditsRequestItem>(xmlWriter, this.SplitItems, XmlTag.SplitItems);
			FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<AttachmentHeader>(xmlWriter, this.Attachments, XmlTag.Attachments);
		}

		/// <summary>
		/// ReadXml and WriteXml share these element names, so renaming a constant changes the XML
		/// format for both reading and writing.
		/// </summary>
		private class XmlTag
		{
			public const string Root = "acknowledgeCreditsRequest";
			public const string VendorCreditNumber = "vendorCreditNumber";
			public const string CreditedDate = "creditedDate";
			public const string Comments = "comments";
			public const string AcknowledgableItems = "acknowledgableItems";
			public const string SplitItems = "splitItems";
			public const string Attachments = "attachments";
		}
	}
}
