/*
 * Holds one expense entry (account name, description and amount) and converts it to and from XML
 * through the framework base class. Elements are read in the same order they are written, and the
 * vendor credit export keeps a list of these entries.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects {
	public sealed class AccountingVendorExpense : XmlConvertableBase {

		#region XmlTag Class

		private class XmlTag {
			public const string Root = "accountingVendorExpense";
			public const string AccountName = "accountName";
			public const string Description = "description";
			public const string Amount = "amount";
		}

		#endregion // XmlTag Class


		#region Private Fields

		private string _accountName;
		private string _description;
		private decimal _amount;

		#endregion // Private Fields


		public string AccountName {
			get { return _accountName; }
			set { _accountName = value; }
		}

		public string Description {
			get { return _description; }
			set { _description = value; }
		}

		public decimal Amount {
			get { return _amount; }
			// Rounds every stored amount to two places, with halves rounded away from zero, so
			// 10.005 becomes 10.01. The 1.00M factor gives whole values a scale of two, so 7 is
			// stored as 7.00.
			set { _amount = Decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero); }
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}


		public override void ReadXml(XmlReader xmlReader) {
			this.AccountName = xmlReader.ReadRequiredElement(XmlTag.AccountName);
			this.Description = xmlReader.ReadRequiredElement(XmlTag.Description);
			// Amounts read from XML pass through the same rounding setter.
			this.Amount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.Amount);
		}

		/// <summary>
		/// Writes all properties to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write the data to.</param>
		public override void WriteXml(XmlWriter xmlWriter) {
			xmlWriter.WriteRequiredElement(XmlTag.AccountName, AccountName);
			xmlWriter.WriteRequiredElement(XmlTag.Description, Description);
			xmlWriter.WriteRequiredElement(XmlTag.Amount, Amount);
		}
	}
}
