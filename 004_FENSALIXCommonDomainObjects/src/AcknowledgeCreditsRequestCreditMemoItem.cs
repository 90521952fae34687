/*
 * Serializes one credit amount, optionally tied to a credit memo item ID, as an entry nested
 * inside AcknowledgeCreditsRequestItem.CreditMemoItems.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class AcknowledgeCreditsRequestCreditMemoItem : XmlConvertableBase
	{
		/// <summary>
		/// This value is nullable and passes through the optional read and write helpers, while
		/// CreditAmount uses the required ones.
		/// </summary>
		public long? CreditMemoItemID { get; set; }
		public decimal CreditAmount { get; set; }

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			this.CreditMemoItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.CreditMemoItemID);
			this.CreditAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.CreditAmount);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteOptionalElement(XmlTag.CreditMemoItemID, this.CreditMemoItemID);
			xmlWriter.WriteRequiredElement(XmlTag.CreditAmount, this.CreditAmount);
		}

		private class XmlTag
		{
			/// <summary>
			/// XML names are case-sensitive, and this root is PascalCase, unlike the sibling types,
			/// so documents must use it in exactly this casing.
			/// </summary>
			public const string Root = "AcknowledgeCreditsRequestCreditMemoItem";
			public const string CreditMemoItemID = "creditMemoItemID";
			public const string CreditAmount = "creditAmount";
		}
	}
}
