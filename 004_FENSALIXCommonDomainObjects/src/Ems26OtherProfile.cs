/*
 * Holds one record of towing and storage tax settings as twenty-six character fields, and moves
 * that record to and from an XML row element. The constructor registers each field by name in the
 * base record's Fields collection. Each property reads its field through ToString and writes
 * through Value, so the properties keep no state of their own. WriteXml emits the fields as
 * children of a row in a fixed sequence, and ReadXml assigns them back in that same sequence. For
 * that reason the constructor, the XmlTag constants, ReadXml and WriteXml must stay in one shared
 * order. XmlTagRoot supplies the root element name through its override.
 */
using System;
using System.ComponentModel;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Every property in this class is a view onto one named entry of the inherited Fields
	/// collection. Data lives only in that collection.
	/// </summary>
	public class Ems26OtherProfile : XBaseFileRecordBase
	{
		/// <summary>
		/// Registers the towing block and then the storage block. Each block is one four-character
		/// identifier followed by six pairs: a two-character tax type and a one-character flag.
		/// That gives 13 fields per block and 26 in all. The widths here match those quoted in the
		/// property descriptions, such as TX_TOW_TY(4) and TOW_T_IN1(1). Every field is Character
		/// with zero decimals.
		/// </summary>
		public Ems26OtherProfile() : base(false)
		{
			// The first field of the record. WriteXml writes this field's element first, and
			// ReadXml assigns the first child to it.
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
			
			// The storage block repeats the towing layout with the stor prefix and starts at the
			// fourteenth field. Keep the two blocks parallel so the read and write sequences stay
			// symmetric.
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


		#region Properties

		#region TOWING

        /// <summary>
        /// TX_TOW_TY(4) - Identifier for Towing (OTTW)
        /// </summary>
		[Category("")]
		[Description("TX_TOW_TY(4) - Identifier for Towing (OTTW)")]
		public string TowingIdentifier
		{
			// The key must match a name passed to Fields.Add in the constructor. The getter
			// returns the field's ToString text rather than its raw Value, so the property type
			// stays string.
			get { return Fields["tx_tow_ty"].ToString(); }
			// Stores the assigned string as given. No code here checks the four-character width.
			set { Fields["tx_tow_ty"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY1(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY1(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType1
		{
			// Every numbered slot follows the same pattern: the digit in the property name matches
			// the digit in the field key. For example, slot 1 uses tow_t_ty1 and tow_t_in1, and
			// slot 6 uses tow_t_ty6 and tow_t_in6.
			get { return Fields["tow_t_ty1"].ToString(); }
			set { Fields["tow_t_ty1"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN1(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN1(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag1
		{
			// The description expects Y or N, but the property is a plain string, and nothing here
			// restricts the value to those two letters.
			get { return Fields["tow_t_in1"].ToString(); }
			set { Fields["tow_t_in1"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY2(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY2(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType2
		{
			// Slot 2 sits between slot 1 and slot 3 in both the field list and the XML sequence.
			// Moving it in one place means moving it in every place.
			get { return Fields["tow_t_ty2"].ToString(); }
			set { Fields["tow_t_ty2"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN2(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN2(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag2
		{
			get { return Fields["tow_t_in2"].ToString(); }
			set { Fields["tow_t_in2"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY3(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY3(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType3
		{
			get { return Fields["tow_t_ty3"].ToString(); }
			set { Fields["tow_t_ty3"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN3(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN3(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag3
		{
			get { return Fields["tow_t_in3"].ToString(); }
			set { Fields["tow_t_in3"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY4(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY4(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType4
		{
			get { return Fields["tow_t_ty4"].ToString(); }
			set { Fields["tow_t_ty4"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN4(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN4(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag4
		{
			get { return Fields["tow_t_in4"].ToString(); }
			set { Fields["tow_t_in4"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY5(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY5(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType5
		{
			get { return Fields["tow_t_ty5"].ToString(); }
			set { Fields["tow_t_ty5"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN5(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN5(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag5
		{
			get { return Fields["tow_t_in5"].ToString(); }
			set { Fields["tow_t_in5"].Value = value; }
		}

        /// <summary>
        /// TOW_T_TY6(2) - Tax Type for towing (TAX) 
        /// </summary>
		[Category("")]
        [Description("TOW_T_TY6(2) - Tax category applied to towing - refer to Cieca Code Table #25 for more details")]
		public string TowingTaxType6
		{
			get { return Fields["tow_t_ty6"].ToString(); }
			set { Fields["tow_t_ty6"].Value = value; }
		}

        /// <summary>
        /// TOW_T_IN6(1) - Indicates if towing is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("TOW_T_IN6(1) - Tax indicator for tax category (Y/N)")]
		public string TowingTaxIncludedFlag6
		{
			// This is the last towing slot. ReadXml reads it immediately before StorageIdentifier,
			// so the fourteenth child of a row begins the storage block.
			get { return Fields["tow_t_in6"].ToString(); }
			set { Fields["tow_t_in6"].Value = value; }
		}

		#endregion


		#region STORAGE

		/// <summary>
        /// TX_STOR_TY(4) - Identifier for Storage (OTST)
        /// </summary>
		[Category("")]
		[Description("TX_STOR_TY(4) - Identifier for Storage (OTST)")]
        public string StorageIdentifier
		{
			// The storage identifier opens the second block with the same four-character width as
			// TX_TOW_TY.
			get { return Fields["tx_stor_ty"].ToString(); }
			set { Fields["tx_stor_ty"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY1(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY1(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType1
		{
			// Storage slots pair up exactly like the towing slots, just with the stor_t_ prefix.
			// For example, slot 1 uses stor_t_ty1 and stor_t_in1.
			get { return Fields["stor_t_ty1"].ToString(); }
			set { Fields["stor_t_ty1"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN1(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN1(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag1
		{
			// This is a one-character flag string, like its towing counterpart. No Y/N check is
			// applied here either.
			get { return Fields["stor_t_in1"].ToString(); }
			set { Fields["stor_t_in1"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY2(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY2(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType2
		{
			get { return Fields["stor_t_ty2"].ToString(); }
			set { Fields["stor_t_ty2"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN2(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN2(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag2
		{
			get { return Fields["stor_t_in2"].ToString(); }
			set { Fields["stor_t_in2"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY3(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY3(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType3
		{
			get { return Fields["stor_t_ty3"].ToString(); }
			set { Fields["stor_t_ty3"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN3(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN3(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag3
		{
			get { return Fields["stor_t_in3"].ToString(); }
			set { Fields["stor_t_in3"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY4(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY4(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType4
		{
			get { return Fields["stor_t_ty4"].ToString(); }
			set { Fields["stor_t_ty4"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN4(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN4(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag4
		{
			get { return Fields["stor_t_in4"].ToString(); }
			set { Fields["stor_t_in4"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY5(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY5(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType5
		{
			get { return Fields["stor_t_ty5"].ToString(); }
			set { Fields["stor_t_ty5"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN5(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN5(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag5
		{
			get { return Fields["stor_t_in5"].ToString(); }
			set { Fields["stor_t_in5"].Value = value; }
		}

        /// <summary>
        /// STOR_T_TY6(2) - Tax Type for Storage (TAX) 
        /// </summary>
		[Category("")]
        [Description("STOR_T_TY6(2) - Tax category applied to storage - refer to Cieca Code Table #25 for more details")]
		public string StorageTaxType6
		{
			get { return Fields["stor_t_ty6"].ToString(); }
			set { Fields["stor_t_ty6"].Value = value; }
		}

        /// <summary>
        /// STOR_T_IN6(1) - Indicates if Storage is taxable for this tax category
        /// </summary>
		[Category("")]
        [Description("STOR_T_IN6(1) - Tax indicator for tax category (Y/N)")]
		public string StorageTaxIncludedFlag6
		{
			// This is the final field of the record. WriteXml writes it last, just before closing
			// the row element.
			get { return Fields["stor_t_in6"].ToString(); }
			set { Fields["stor_t_in6"].Value = value; }
		}

        #endregion 

		#endregion


		#region XmlFile

		/// <summary>
		/// A private table of XML element names, referenced only inside this class. Each field tag
		/// has the same text as the key used in Fields, so one string serves as both field name and
		/// element name.
		/// </summary>
		private class XmlTag
		{
			/// <summary>
			/// XmlTagRoot returns ROOT. ROW names the element that wraps a single record.
			/// </summary>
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
		/// Exposes "pfo" as the root element name for this record type.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}

		/// <summary>
		/// Acts only when the reader is positioned on a row element. On any other node it returns
		/// at once without moving the reader or touching any field.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Consumes the row start tag so that the reader moves on to the first child
				// element.
				xmlReader.ReadStartElement();

				// The helper is called without an element name, so each assignment takes whatever
				// child comes next. This sequence must therefore match WriteXml exactly. Swapping
				// two lines would, for example, put a flag value into a tax-type property.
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

				// The fourteenth child starts the storage block, directly after
				// TowingIncludedFlag6.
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

				// ReadEndElement expects the row's closing tag at this point. If a row carries
				// more than the 26 children read above, this call throws an XmlException.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element holding all 26 field children. The root element is not written
		/// here; its name is exposed separately through XmlTagRoot.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Opens the row element. The matching WriteEndElement at the end closes it, so every
			// child written in between belongs to this record.
			xmlWriter.WriteStartElement(XmlTag.ROW);

			// Each value comes from the property getter, so the element text is the field's
			// ToString output. An empty value still produces an element, which keeps the child
			// count at 26 for ReadXml.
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

			// The storage block follows in the same order in which the constructor registered it.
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

			// Closes the row element opened at the start of this method.
			xmlWriter.WriteEndElement();
		}

		#endregion
	}
}
