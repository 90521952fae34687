/*
 * Holds one credit line item (name, description, quantity and amount) and converts it to and from
 * XML through the framework base class. ReadXml reads the child elements in the same order that
 * WriteXml writes them, and the vendor credit export keeps a list of these items.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects {
	public sealed class AccountingVendorCreditItem : XmlConvertableBase {

		#region XmlTag Class

		private class XmlTag {
			public const string Root = "accountingVendorCreditItem";
			public const string ItemName = "itemName";
			public const string ItemDescription = "itemDesc";
			public const string Quantity = "quantity";
			public const string Amount = "amount";
		}

		#endregion // XmlTag Class


		#region Private Fields

		private string _itemName;
		private string _itemDescription;
		private int _quantity;
		private decimal _amount;

		#endregion // Private Fields


		public string ItemName {
			get { return _itemName; }
			set { _itemName = value; }
		}

		public string ItemDescription {
			get { return _itemDescription; }
			set { _itemDescription = value; }
		}

		public int Quantity {
			get { return _quantity; }
			set { _quantity = value; }
		}

		public decimal Amount {
			get { return _amount; }
			// Every value is rounded to two decimal places, with halves rounded away from zero, so
			// 2.345 becomes 2.35 and -2.345 becomes -2.35. Multiplying by 1.00M first gives the
			// decimal a scale of at least two, so 5 is stored as 5.00.
			set { _amount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); }
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}


		public override void ReadXml(XmlReader xmlReader) {
			this.ItemName = xmlReader.ReadRequiredElement(XmlTag.ItemName);
			this.ItemDescription = xmlReader.ReadRequiredElement(XmlTag.ItemDescription);
			this.Quantity = xmlReader.ReadRequiredElementAsInt32(XmlTag.Quantity);
			// The value goes through the property, so amounts read from XML are rounded the same
			// way as amounts that are set in code.
			this.Amount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.Amount);
		}

		/// <summary>
		/// Writes all properties to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write the data to.</param>
		public override void WriteXml(XmlWriter xmlWriter) {
			xmlWriter.WriteRequiredElement(XmlTag.ItemName, ItemName);
			xmlWriter.WriteRequiredElement(XmlTag.ItemDescription, ItemDescription);
			xmlWriter.WriteRequiredElement(XmlTag.Quantity, Quantity);
			xmlWriter.WriteRequiredElement(XmlTag.Amount, Amount);
		}
	}
}
