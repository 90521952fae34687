/*
 * Holds one fixed-width record of tax settings for two charge kinds, towing and storage, and moves
 * it to and from XML. The constructor declares 26 character columns in layout order. Every
 * property reads or writes one of those columns through the inherited Fields collection, so the
 * properties keep no state of their own. WriteXml emits a row element with one child per column,
 * and ReadXml reads the children back by position through the same properties. Because of that,
 * the column list, the XmlTag constants and both XML methods must stay in the same order.
 */
using System.ComponentModel;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Passes false to the base constructor; the base class decides what that flag does. The record
	/// has two mirrored sections of thirteen columns each, the first for towing and the second for
	/// storage.
	/// </summary>
	public class Ems201OtherProfile : XBaseFileRecordBase
	{
		#region Constructors

		/// <summary>
		/// Each call gives a column name, type, width and decimal places, and the order of the
		/// calls is the column order of the record. A section is a 4-character identifier followed
		/// by six pairs of a 2-character tax type and a 1-character flag. That makes each section 4
		/// + 6 × (2 + 1) = 22 characters, and the declared widths add up to 44 for the whole
		/// record.
		/// </summary>
		public Ems201OtherProfile()
			: base(false)
		{
			Fields.Add("tx_tow_ty", FieldType.Character, 4, 0);
			Fields.Add("tow_t_ty1", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in1", FieldType.Character, 1, 0);
			Fields.Add("tow_t_ty2", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in2", FieldType.Character, 1, 0);
			Fields.Add("tow_t_ty3", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in3", FieldType.Character, 1, 0);
			Fields.Add("tow_t_ty4", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in4", FieldType.Character, 1, 0);
			Fields.Add("tow_t_ty5", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in5", FieldType.Character, 1, 0);
			Fields.Add("tow_t_ty6", FieldType.Character, 2, 0);
			Fields.Add("tow_t_in6", FieldType.Character, 1, 0);
			// The storage section starts here with the same shape as the towing section. Adding
			// another tax pair to either section means adding its column here, plus a property, a
			// tag constant and a read and a write step, all in matching positions.
			Fields.Add("tx_stor_ty", FieldType.Character, 4, 0);
			Fields.Add("stor_t_ty1", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in1", FieldType.Character, 1, 0);
			Fields.Add("stor_t_ty2", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in2", FieldType.Character, 1, 0);
			Fields.Add("stor_t_ty3", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in3", FieldType.Character, 1, 0);
			Fields.Add("stor_t_ty4", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in4", FieldType.Character, 1, 0);
			Fields.Add("stor_t_ty5", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in5", FieldType.Character, 1, 0);
			Fields.Add("stor_t_ty6", FieldType.Character, 2, 0);
			Fields.Add("stor_t_in6", FieldType.Character, 1, 0);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The getter returns the column text through ToString, and the setter stores the given
		/// string into Value unchanged. Nothing here trims, pads or checks length, so a value
		/// longer than the 4-character column is handled only by the field object.
		/// </summary>
		[Category("")]
		[Description("TX_TOW_TY(4) - Identifier for Towing (OTTW)")]
		public string TowingIdentifier
		{
			get { return Fields["tx_tow_ty"].ToString(); }
			set { Fields["tx_tow_ty"].Value = value; }
		}

		/// <summary>
		/// Tax slots are numbered 1 to 6, and each tax type pairs with the flag of the same number.
		/// The flag is a plain string passed through as given, so "Y", "N" or any other text is
		/// stored without checking.
		/// </summary>
		[Category("")]
		[Description("TOW_T_TY1(2) - Tax category applied to towing")]
		public string TowingTaxType1
		{
			get { return Fields["tow_t_ty1"].ToString(); }
			set { Fields["tow_t_ty1"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN1(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag1
		{
			get { return Fields["tow_t_in1"].ToString(); }
			set { Fields["tow_t_in1"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_TY2(2) - Tax category applied to towing")]
		public string TowingTaxType2
		{
			get { return Fields["tow_t_ty2"].ToString(); }
			set { Fields["tow_t_ty2"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN2(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag2
		{
			get { return Fields["tow_t_in2"].ToString(); }
			set { Fields["tow_t_in2"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_TY3(2) - Tax category applied to towing")]
		public string TowingTaxType3
		{
			get { return Fields["tow_t_ty3"].ToString(); }
			set { Fields["tow_t_ty3"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN3(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag3
		{
			get { return Fields["tow_t_in3"].ToString(); }
			set { Fields["tow_t_in3"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_TY4(2) - Tax category applied to towing")]
		public string TowingTaxType4
		{
			get { return Fields["tow_t_ty4"].ToString(); }
			set { Fields["tow_t_ty4"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN4(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag4
		{
			get { return Fields["tow_t_in4"].ToString(); }
			set { Fields["tow_t_in4"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_TY5(2) - Tax category applied to towing")]
		public string TowingTaxType5
		{
			get { return Fields["tow_t_ty5"].ToString(); }
			set { Fields["tow_t_ty5"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN5(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag5
		{
			get { return Fields["tow_t_in5"].ToString(); }
			set { Fields["tow_t_in5"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_TY6(2) - Tax category applied to towing")]
		public string TowingTaxType6
		{
			get { return Fields["tow_t_ty6"].ToString(); }
			set { Fields["tow_t_ty6"].Value = value; }
		}

		[Category("")]
		[Description("TOW_T_IN6(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag6
		{
			get { return Fields["tow_t_in6"].ToString(); }
			set { Fields["tow_t_in6"].Value = value; }
		}

		/// <summary>
		/// This heads the storage section and works exactly like the towing identifier, but against
		/// the tx_stor_ty column.
		/// </summary>
		[Category("")]
		[Description("TX_STOR_TY(4) - Identifier for Storage (OTST)")]
		public string StorageIdentifier
		{
			get { return Fields["tx_stor_ty"].ToString(); }
			set { Fields["tx_stor_ty"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY1(2) - Tax category applied to storage")]
		public string StorageTaxType1
		{
			get { return Fields["stor_t_ty1"].ToString(); }
			set { Fields["stor_t_ty1"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_IN1(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag1
		{
			get { return Fields["stor_t_in1"].ToString(); }
			set { Fields["stor_t_in1"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY2(2) - Tax category applied to storage")]
		public string StorageTaxType2
		{
			get { return Fields["stor_t_ty2"].ToString(); }
			set { Fields["stor_t_ty2"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_IN2(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag2
		{
			get { return Fields["stor_t_in2"].ToString(); }
			set { Fields["stor_t_in2"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY3(2) - Tax category applied to storage")]
		public string StorageTaxType3
		{
			get { return Fields["stor_t_ty3"].ToString(); }
			set { Fields["stor_t_ty3"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_IN3(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag3
		{
			get { return Fields["stor_t_in3"].ToString(); }
			set { Fields["stor_t_in3"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY4(2) - Tax category applied to storage")]
		public string StorageTaxType4
		{
			get { return Fields["stor_t_ty4"].ToString(); }
			set { Fields["stor_t_ty4"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_IN4(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag4
		{
			get { return Fields["stor_t_in4"].ToString(); }
			set { Fields["stor_t_in4"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY5(2) - Tax category applied to storage")]
		public string StorageTaxType5
		{
			get { return Fields["stor_t_ty5"].ToString(); }
			set { Fields["stor_t_ty5"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_IN5(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag5
		{
			get { return Fields["stor_t_in5"].ToString(); }
			set { Fields["stor_t_in5"].Value = value; }
		}

		[Category("")]
		[Description("STOR_T_TY6(2) - Tax category applied to storage")]
		public string StorageTaxType6
		{
			get { return Fields["stor_t_ty6"].ToString(); }
			set { Fields["stor_t_ty6"].Value = value; }
		}

		/// <summary>
		/// This is the last column of the record and also the last element written and read. A
		/// column added after it has to be appended at the end of both the constructor and the two
		/// XML methods.
		/// </summary>
		[Category("")]
		[Description("STOR_T_IN6(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag6
		{
			get { return Fields["stor_t_in6"].ToString(); }
			set { Fields["stor_t_in6"].Value = value; }
		}

		#endregion

		#region IXmlPersistedObject Members

		/// <summary>
		/// These are the element names used in XML. Each column tag is the same string as the
		/// column name given to Fields.Add, so TOW_T_TY1 and its column are both tow_t_ty1.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT = "pfo";
			public const string ROW = "row";
			public const string TX_TOW_TY = "tx_tow_ty";
			public const string TOW_T_TY1 = "tow_t_ty1";
			public const string TOW_T_IN1 = "tow_t_in1";
			public const string TOW_T_TY2 = "tow_t_ty2";
			public const string TOW_T_IN2 = "tow_t_in2";
			public const string TOW_T_TY3 = "tow_t_ty3";
			public const string TOW_T_IN3 = "tow_t_in3";
			public const string TOW_T_TY4 = "tow_t_ty4";
			public const string TOW_T_IN4 = "tow_t_in4";
			public const string TOW_T_TY5 = "tow_t_ty5";
			public const string TOW_T_IN5 = "tow_t_in5";
			public const string TOW_T_TY6 = "tow_t_ty6";
			public const string TOW_T_IN6 = "tow_t_in6";
			public const string TX_STOR_TY = "tx_stor_ty";
			public const string STOR_T_TY1 = "stor_t_ty1";
			public const string STOR_T_IN1 = "stor_t_in1";
			public const string STOR_T_TY2 = "stor_t_ty2";
			public const string STOR_T_IN2 = "stor_t_in2";
			public const string STOR_T_TY3 = "stor_t_ty3";
			public const string STOR_T_IN3 = "stor_t_in3";
			public const string STOR_T_TY4 = "stor_t_ty4";
			public const string STOR_T_IN4 = "stor_t_in4";
			public const string STOR_T_TY5 = "stor_t_ty5";
			public const string STOR_T_IN5 = "stor_t_in5";
			public const string STOR_T_TY6 = "stor_t_ty6";
			public const string STOR_T_IN6 = "stor_t_in6";
		}

		/// <summary>
		/// Returns the enclosing element name pfo. ReadXml and WriteXml here handle only the row
		/// element and never read or write this root name themselves.
		/// </summary>
		public override string XmlTagRoot { get { return XmlTag.ROOT; } }

		/// <summary>
		/// Does nothing unless the reader is on a row element, so a call made anywhere else leaves
		/// the fields and the reader untouched. ReadElementString receives no tag name, so children
		/// are matched by order: the first child goes to TowingIdentifier, the second to
		/// TowingTaxType1, and so on. The assignment order below therefore has to match the write
		/// order in WriteXml exactly.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Consumes the row start tag, which moves the reader onto the first child before
				// the positional reads begin.
				xmlReader.ReadStartElement();
				TowingIdentifier = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType1 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag1 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType2 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag2 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType3 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag3 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType4 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag4 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType5 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag5 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxType6 = XmlUtility.ReadElementString(xmlReader);
				TowingTaxIncludedFlag6 = XmlUtility.ReadElementString(xmlReader);
				// The fourteenth child starts the storage section, which relies on exactly 13
				// towing elements coming before it, as WriteXml writes them.
				StorageIdentifier = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType1 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag1 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType2 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag2 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType3 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag3 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType4 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag4 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType5 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag5 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxType6 = XmlUtility.ReadElementString(xmlReader);
				StorageTaxIncludedFlag6 = XmlUtility.ReadElementString(xmlReader);
				// Consumes the closing row tag after the 26 reads above, leaving the reader past
				// this record.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element with 26 children in column order, each holding the property's
		/// string as it is. ReadXml depends on this order when it reads the children back by
		/// position.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);
			xmlWriter.WriteElementString(XmlTag.TX_TOW_TY, TowingIdentifier);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY1, TowingTaxType1);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN1, TowingTaxIncludedFlag1);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY2, TowingTaxType2);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN2, TowingTaxIncludedFlag2);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY3, TowingTaxType3);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN3, TowingTaxIncludedFlag3);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY4, TowingTaxType4);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN4, TowingTaxIncludedFlag4);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY5, TowingTaxType5);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN5, TowingTaxIncludedFlag5);
			xmlWriter.WriteElementString(XmlTag.TOW_T_TY6, TowingTaxType6);
			xmlWriter.WriteElementString(XmlTag.TOW_T_IN6, TowingTaxIncludedFlag6);
			xmlWriter.WriteElementString(XmlTag.TX_STOR_TY, StorageIdentifier);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY1, StorageTaxType1);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN1, StorageTaxIncludedFlag1);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY2, StorageTaxType2);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN2, StorageTaxIncludedFlag2);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY3, StorageTaxType3);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN3, StorageTaxIncludedFlag3);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY4, StorageTaxType4);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN4, StorageTaxIncludedFlag4);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY5, StorageTaxType5);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN5, StorageTaxIncludedFlag5);
			xmlWriter.WriteElementString(XmlTag.STOR_T_TY6, StorageTaxType6);
			xmlWriter.WriteElementString(XmlTag.STOR_T_IN6, StorageTaxIncludedFlag6);
			// Closes the row element opened at the start, so each call writes one complete row.
			xmlWriter.WriteEndElement();
		}
		#endregion
	}
}
