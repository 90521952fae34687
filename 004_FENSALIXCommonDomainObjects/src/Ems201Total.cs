/*
 * Holds one totals record of fourteen fixed-point amounts, each declared in the constructor as a
 * Number field and exposed as a nullable decimal property that reads and writes that field by key.
 * ReadXml and WriteXml move the record to and from a single "row" element whose children follow
 * one fixed order. ReadXml assigns values by position, so its order must match WriteXml and the
 * constructor. The nested XmlTag constants repeat the field keys as element names, while the
 * constructor and properties use their own string literals, so a renamed key has to change in all
 * three places.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
	// 201 - Total
	public class Ems201Total : XBaseFileRecordBase
	{
    	#region Construction [Public]

		/// <summary>
		/// Passes false to the base constructor, where Ems201Vehicle passes true. The fields are
		/// added in the same order that ReadXml reads them and WriteXml writes them.
		/// </summary>
		public Ems201Total() : base(false)
		{
			// Each amount is a Number field of width 10 with 2 decimals, as the "(10,2)" in the
			// property descriptions states. The lowest value given there, -999999.99, fills all
			// ten characters once the sign and the decimal point are counted.
			Fields.Add("g_ttl_amt", FieldType.Number, 10, 2);
			Fields.Add("g_bett_amt", FieldType.Number, 10, 2);
			Fields.Add ("g_rpd_amt", FieldType.Number, 10, 2);
			Fields.Add("g_ded_amt", FieldType.Number, 10, 2);
			Fields.Add("g_cust_amt", FieldType.Number, 10, 2);
			Fields.Add("g_aa_amt", FieldType.Number, 10, 2);
			Fields.Add("n_ttl_amt", FieldType.Number, 10, 2);
			Fields.Add("prev_net", FieldType.Number, 10, 2);
			Fields.Add("supp_amt", FieldType.Number, 10, 2);
			// The key is spelled "n_supp_ant", and NetSupplementAmount and XmlTag.N_SUPP_ANT use
			// the same spelling, so any change must touch all of them.
			Fields.Add("n_supp_ant", FieldType.Number, 10, 2);
			Fields.Add("g_upd_amt", FieldType.Number, 10, 2);
			Fields.Add("g_ttl_disc", FieldType.Number, 10, 2);
			Fields.Add("g_tax", FieldType.Number, 10, 2);
			Fields.Add("gst_amt", FieldType.Number, 10, 2);
		}

    	#endregion

		#region Properties [Public]

		[Category("Gross & Net Totals"), Description("G_TTL_AMT(10,2) - Gross total amount (-999999.99)")]
		public Decimal? GrossTotalAmount
		{
			// The getter converts the stored value with ToNullableDecimal, and the setter stores
			// the decimal, or null, directly in the field's Value. Every amount property below
			// follows this pattern with its own key.
			get {return Fields["g_ttl_amt"].ToNullableDecimal();}
			set {Fields["g_ttl_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_BETT_AMT(10,2) - Gross betterment amount (-999999.99)")]
		public Decimal? GrossBettermentAmount
		{
			get {return Fields["g_bett_amt"].ToNullableDecimal();}
			set {Fields["g_bett_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_RPD_AMT(10,2) - Gross related prior damage amount (-999999.99)")]
		public Decimal? GrossRelatedPriorDamageAmount
		{
			get {return Fields["g_rpd_amt"].ToNullableDecimal();}
			set {Fields["g_rpd_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_DED_AMT(10,2) - Gross deductible amount (-999999.99)")]
		public Decimal? GrossDeductibleAmount
		{
			get {return Fields["g_ded_amt"].ToNullableDecimal();}
			set {Fields["g_ded_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_CUST_AMT(10,2) - Gross customer responsibility amount (-999999.99)")]
		public Decimal? GrossCustomerResponsibilityAmount
		{
			get {return Fields["g_cust_amt"].ToNullableDecimal();}
			set {Fields["g_cust_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_AA_AMT(10,2) - Gross appearance allowance amount (-999999.99)")]
		public Decimal? GrossAppearanceAllowanceAmount
		{
			get {return Fields["g_aa_amt"].ToNullableDecimal();}
			set {Fields["g_aa_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("N_TTL_AMT(10,2) - Net total amount (-999999.99)")]
		public Decimal? NetTotalAmount
		{
			get {return Fields["n_ttl_amt"].ToNullableDecimal();}
			set {Fields["n_ttl_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("PREV_NET(10,2) - Previous net amount (-999999.99)")]
		public Decimal? PreviousNetAmount
		{
			get {return Fields["prev_net"].ToNullableDecimal();}
			set {Fields["prev_net"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("SUPP_AMT(10,2) - Total gross supplement amount (-999999.99)")]
		public Decimal? GrossSupplementAmount
		{
			get {return Fields["supp_amt"].ToNullableDecimal();}
			set {Fields["supp_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("N_SUPP_ANT(10,2) - Total net supplement amount (-999999.99)")]
		public Decimal? NetSupplementAmount
		{
			// Uses the "n_supp_ant" key declared in the constructor, so a property and its field
			// only stay linked while the literals match.
			get {return Fields["n_supp_ant"].ToNullableDecimal();}
			set {Fields["n_supp_ant"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_UPD_AMT(10,2) - Gross unrelated prior damage amount (-999999.99)")]
		public Decimal? GrossUnrelatedPriorDamageAmount
		{
			get {return Fields["g_upd_amt"].ToNullableDecimal();}
			set {Fields["g_upd_amt"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_TTL_DISC(10,2) - Gross total discount amount (-999999.99)")]
		public Decimal? GrossTotalDiscountAmount
		{
			get {return Fields["g_ttl_disc"].ToNullableDecimal();}
			set {Fields["g_ttl_disc"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("G_TAX(10,2) - Gross tax amount (-999999.99)")]
		public Decimal? GrossTaxAmount
		{
			get {return Fields["g_tax"].ToNullableDecimal();}
			set {Fields["g_tax"].Value = value;}
		}

		[Category("Gross & Net Totals"), Description("GST_AMT(10,2) - Gross GST amount (-999999.99)")]
		public Decimal? GrossGstAmount
		{
			// This is the fourteenth and last amount, and it is also the final child that ReadXml
			// reads and WriteXml writes in each row.
			get {return Fields["gst_amt"].ToNullableDecimal();}
			set {Fields["gst_amt"].Value = value;}
		}

		#endregion

		#region Properties [Public] [Xml]

		/// <summary>
		/// Gives the base class "ttl" as this record type's root tag name. This is separate from
		/// the per-record "row" element that ReadXml and WriteXml handle.
		/// </summary>
		public override string XmlTagRoot {get {return XmlTag.ROOT;}}

		#region Subclass XmlTag

		/// <summary>
		/// ROOT and ROW frame the data. Each remaining constant equals a field key from the
		/// constructor, so every XML element carries the same name as its field.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT = "ttl";
			public const string ROW = "row";

			public const string G_TTL_AMT = "g_ttl_amt";
			public const string G_BETT_AMT = "g_bett_amt";
			public const string G_RPD_AMT = "g_rpd_amt";
			public const string G_DED_AMT = "g_ded_amt";
			public const string G_CUST_AMT = "g_cust_amt";
			public const string G_AA_AMT = "g_aa_amt";
			public const string N_TTL_AMT = "n_ttl_amt";
			public const string PREV_NET = "prev_net";
			public const string SUPP_AMT = "supp_amt";
			public const string N_SUPP_ANT = "n_supp_ant";
			public const string G_UPD_AMT = "g_upd_amt";
			public const string G_TTL_DISC = "g_ttl_disc";
			public const string G_TAX = "g_tax";
			public const string GST_AMT = "gst_amt";
		}

		#endregion

		#endregion

		#region Methods [Public] [Xml]

		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			// Does nothing unless the reader sits on a "row" element, so a call positioned
			// anywhere else leaves both the reader and the field values untouched.
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Steps past the "row" start tag so that the reader is on the first child.
				xmlReader.ReadStartElement();

				// Values are taken by position, since no element name is passed. The first child
				// becomes GrossTotalAmount whatever its tag, so this order must stay identical to
				// WriteXml's. EmsConverter turns each text into a decimal or null.
				this.GrossTotalAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossBettermentAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossRelatedPriorDamageAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossDeductibleAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossCustomerResponsibilityAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossAppearanceAllowanceAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.NetTotalAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.PreviousNetAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossSupplementAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.NetSupplementAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossUnrelatedPriorDamageAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossTotalDiscountAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossTaxAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				this.GrossGstAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				// Consumes the closing "row" tag. XmlReader.ReadEndElement throws if the reader is
				// not on an end tag at this point. Unlike Ems201Vehicle, this method does not skip
				// leftover children first.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one "row" element with fourteen children, in the order ReadXml consumes them.
		/// </summary>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);

			// ToText turns each nullable decimal into element text, which ReadXml parses back with
			// EmsConverter.ToNullableDecimal.
			xmlWriter.WriteElementString(XmlTag.G_TTL_AMT, this.GrossTotalAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_BETT_AMT, this.GrossBettermentAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_RPD_AMT, this.GrossRelatedPriorDamageAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_DED_AMT, this.GrossDeductibleAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_CUST_AMT, this.GrossCustomerResponsibilityAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_AA_AMT, this.GrossAppearanceAllowanceAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.N_TTL_AMT, this.NetTotalAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.PREV_NET, this.PreviousNetAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.SUPP_AMT, this.GrossSupplementAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.N_SUPP_ANT, this.NetSupplementAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_UPD_AMT, this.GrossUnrelatedPriorDamageAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_TTL_DISC, this.GrossTotalDiscountAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.G_TAX, this.GrossTaxAmount.ToText());
			xmlWriter.WriteElementString(XmlTag.GST_AMT, this.GrossGstAmount.ToText());

			// Closes the "row" element opened at the start of the method.
			xmlWriter.WriteEndElement();
		}

		#endregion
  }
}
