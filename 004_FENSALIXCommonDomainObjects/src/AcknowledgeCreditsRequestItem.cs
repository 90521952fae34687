/*
 * Describes one credit memo in an acknowledgement request and converts it to and from XML. It
 * holds required identifiers, the memo type, the freight, restock and total amounts, and an
 * acknowledge flag, followed by a nested list of AcknowledgeCreditsRequestCreditMemoItem entries.
 * ReadXml and WriteXml process the same fields in the same order and end with the collection,
 * which CollectionXmlConverter wraps in the creditMemoItems tag.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class AcknowledgeCreditsRequestItem : XmlConvertableBase
	{
		public long CreditMemoID { get; set; }
		public long RepairOrderID { get; set; }
		/// <summary>
		/// This field is read through the enum-name reader, so renaming a CreditMemoType member
		/// changes which XML text it accepts.
		/// </summary>
		public CreditMemoType CreditMemoType { get; set; }
		public decimal FreightAmount { get; set; }
		public decimal RestockAmount { get; set; }
		/// <summary>
		/// The total is stored as read. Nothing in this class compares it with freight, restock or
		/// the item amounts.
		/// </summary>
		public decimal TotalCreditAmount { get; set; }
		public bool CanAcknowledge { get; set; }

		/// <summary>
		/// Readonly, so ReadXml fills this same list instance; callers add to it rather than assign
		/// a new list.
		/// </summary>
		public readonly System.Collections.Generic.List<AcknowledgeCreditsRequestCreditMemoItem> CreditMemoItems = new System.Collections.Generic.List<AcknowledgeCreditsRequestCreditMemoItem>();

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			this.CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);
			this.RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
			this.CreditMemoType = xmlReader.ReadRequiredElementAsEnumName<CreditMemoType>(XmlTag.CreditMemoType);
			this.FreightAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.FreightAmount);
			this.RestockAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.RestockAmount);
			this.TotalCreditAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalCreditAmount);
			this.CanAcknowledge = xmlReader.ReadRequiredElementAsBoolean(XmlTag.CanAcknowledge);
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<AcknowledgeCreditsRequestCreditMemoItem>(xmlReader, this.CreditMemoItems, XmlTag.CreditMemoItems);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, this.CreditMemoID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, this.RepairOrderID);
			xmlWriter.WriteRequiredElement(XmlTag.CreditMemoType, this.CreditMemoType);
			xmlWriter.WriteRequiredElement(XmlTag.FreightAmount, this.FreightAmount);
			xmlWriter.WriteRequiredElement(XmlTag.RestockAmount, this.RestockAmount);
			xmlWriter.WriteRequiredElement(XmlTag.TotalCreditAmount, this.TotalCreditAmount);
			xmlWriter.WriteRequiredElement(XmlTag.CanAcknowledge, this.CanAcknowledge);
			FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<AcknowledgeCreditsRequestCreditMemoItem>(xmlWriter, this.CreditMemoItems, XmlTag.CreditMemoItems);
		}

		private class XmlTag
		{
			public const string Root = "acknowledgeCreditsRequestItem";
			public const string CreditMemoID = "creditMemoID";
			public const string RepairOrderID = "repairOrderID";
			public const string CreditMemoType = "creditMemoType";
			public const string FreightAmount = "freightAmount";
			public const string RestockAmount = "restockAmount";
			public const string TotalCreditAmount = "totalCreditAmount";
			public const string CanAcknowledge = "canAcknowledge";
			/// <summary>
			/// The collection comes after all scalar elements in both ReadXml and WriteXml, and any
			/// new field must be placed the same way on both sides.
			/// </summary>
			public const string CreditMemoItems = "creditMemoItems";
		}
	}
}
