/*
 * Holds one non-OEM supplier record as named fixed-width character fields and moves it to and from
 * XML. The constructor registers 21 fields in the base record's Fields collection, and each
 * property reads or writes one of them by name. ReadXml fills the properties from the children of
 * a row element by position, and WriteXml emits a row element whose children come in that same
 * order. The constructor's field list, ReadXml and WriteXml must therefore change together. The
 * nested XmlTag class supplies element names that equal the field names one for one.
 */
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Adds no storage of its own: every value lives in the inherited Fields collection, and the
	/// properties are typed views over it.
	/// </summary>
	public class Ems201NonOemSupplier : XBaseFileRecordBase
	{
		/// <summary>
		/// The base constructor gets false; the registration order below sets the order of the
		/// record's fields.
		/// </summary>
		public Ems201NonOemSupplier() : base( false )
		{
			// Each call passes a name, Character type, a width and 0. The widths match the figures
			// in the Description attributes, for example 5 here and 35 for the company name, and
			// together they sum to 453 characters.
			Fields.Add( "vnd_co_id", FieldType.Character, 5, 0 );
			Fields.Add( "vnd_co_nm", FieldType.Character, 35, 0 );
			Fields.Add( "vnd_addr1", FieldType.Character, 40, 0 );
			Fields.Add( "vnd_addr2", FieldType.Character, 40, 0 );
			Fields.Add( "vnd_city", FieldType.Character, 30, 0 );
			Fields.Add( "vnd_state", FieldType.Character, 2, 0 );
			Fields.Add( "vnd_zip", FieldType.Character, 11, 0 );
			Fields.Add( "vnd_ctry", FieldType.Character, 3, 0 );
			// Phone numbers are split into a 10-character number and an 8-character extension; the
			// second phone, the fax and the contact phone below use the same pair.
			Fields.Add( "vnd_ph1", FieldType.Character, 10, 0 );
			Fields.Add( "vnd_ph1x", FieldType.Character, 8, 0 );
			Fields.Add( "vnd_ph2", FieldType.Character, 10, 0 );
			Fields.Add( "vnd_ph2x", FieldType.Character, 8, 0 );
			Fields.Add( "vnd_fax", FieldType.Character, 10, 0 );
			Fields.Add( "vnd_faxx", FieldType.Character, 8, 0 );
			Fields.Add( "vnd_ct_ln", FieldType.Character, 35, 0 );
			Fields.Add( "vnd_ct_fn", FieldType.Character, 35, 0 );
			Fields.Add( "vnd_ct_tit", FieldType.Character, 35, 0 );
			Fields.Add( "vnd_ct_ph", FieldType.Character, 10, 0 );
			Fields.Add( "vnd_ct_phx", FieldType.Character, 8, 0 );
			// The widest field is the 80-character e-mail address.
			Fields.Add( "vnd_ea", FieldType.Character, 80, 0 );
			Fields.Add( "vnd_tax_id", FieldType.Character, 30, 0 );
		}

		#region Properties

		/// <summary>
		/// The number in parentheses in each Description is the width registered for that field in
		/// the constructor, so a width change must be made in both places.
		/// </summary>
		[System.ComponentModel.Description( "VND_CO_ID(5) - Non-OEM Supplier company ID code" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string CompanyIDCode
		{
			get
			{
				// The key must match a name registered in the constructor exactly, because lookups
				// go through the shared Fields collection by string.
				return Fields[ "vnd_co_id" ].ToString();
			}
			set
			{
				// The value is stored unchanged here; any handling of the declared width is left
				// to the field object.
				Fields[ "vnd_co_id" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CO_NM(35) - Non-OEM Supplier company name" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string CompanyName
		{
			get
			{
				return Fields[ "vnd_co_nm" ].ToString();
			}
			set
			{
				Fields[ "vnd_co_nm" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_ADDR1(40) - Non-OEM Supplier address 1" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string Address1
		{
			get
			{
				return Fields[ "vnd_addr1" ].ToString();
			}
			set
			{
				Fields[ "vnd_addr1" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_ADDR2(40) - Non-OEM Supplier address 2" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string Address2
		{
			get
			{
				return Fields[ "vnd_addr2" ].ToString();
			}
			set
			{
				Fields[ "vnd_addr2" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CITY(30) - Non-OEM Supplier city" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string City
		{
			get
			{
				return Fields[ "vnd_city" ].ToString();
			}
			set
			{
				Fields[ "vnd_city" ].Value = value;
			}
		}
		
		[System.ComponentModel.Description( "VND_STATE(2) - Non-OEM Supplier state/province" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string StateProvince
		{
			get
			{
				return Fields[ "vnd_state" ].ToString();
			}
			set
			{
				Fields[ "vnd_state" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_ZIP(11) - Non-OEM Supplier zip/postal code" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string ZipPostalCode
		{
			get
			{
				return Fields[ "vnd_zip" ].ToString();
			}
			set
			{
				Fields[ "vnd_zip" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CTRY(3) - Non-OEM Supplier Country Code" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string Country
		{
			get
			{
				return Fields[ "vnd_ctry" ].ToString();
			}
			set
			{
				Fields[ "vnd_ctry" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_PH1(10) - Non-OEM Supplier phone number 1" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string PhoneNumber1
		{
			get
			{
				return Fields[ "vnd_ph1" ].ToString();
			}
			set
			{
				Fields[ "vnd_ph1" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_PH1X(8) - Non-OEM Supplier phone number 1 extension" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string PhoneExtension1
		{
			get
			{
				return Fields[ "vnd_ph1x" ].ToString();
			}
			set
			{
				Fields[ "vnd_ph1x" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_PH2(10) - Non-OEM Supplier phone number 2" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string PhoneNumber2
		{
			get
			{
				return Fields[ "vnd_ph2" ].ToString();
			}
			set
			{
				Fields[ "vnd_ph2" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_PH2X(8) - Non-OEM Supplier phone number 2 extension" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string PhoneExtension2
		{
			get
			{
				return Fields[ "vnd_ph2x" ].ToString();
			}
			set
			{
				Fields[ "vnd_ph2x" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_FAX(10) - Non-OEM Supplier FAX number" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string FaxNumber
		{
			get
			{
				return Fields[ "vnd_fax" ].ToString();
			}
			set
			{
				Fields[ "vnd_fax" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_FAXX(8) - Non-OEM Supplier FAX number extension" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string FaxExtension
		{
			get
			{
				return Fields[ "vnd_faxx" ].ToString();
			}
			set
			{
				Fields[ "vnd_faxx" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CT_LN(35) - Non-OEM Supplier contact last name" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string ContactLastName
		{
			get
			{
				return Fields[ "vnd_ct_ln" ].ToString();
			}
			set
			{
				Fields[ "vnd_ct_ln" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CT_FN(35) - Non-OEM Supplier contact first name" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string ContactFirstName
		{
			get
			{
				return Fields[ "vnd_ct_fn" ].ToString();
			}
			set
			{
				Fields[ "vnd_ct_fn" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CT_TIT(35) - Non-OEM Supplier contact job title" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string ContactJobTitle
		{
			get
			{
				return Fields[ "vnd_ct_tit" ].ToString();
			}
			set
			{
				Fields[ "vnd_ct_tit" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CT_PH(10) - Non-OEM Supplier phone number" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string ContactPhoneNumber
		{
			get
			{
				return Fields[ "vnd_ct_ph" ].ToString();
			}
			set
			{
				Fields[ "vnd_ct_ph" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_CT_PHX(8) - Non-Oem Supplier contact phone number extension" )]
		[System.ComponentModel.Category( "Non-Oem Supplier" )]
		public string ContactPhoneNumberExtension
		{
			get
			{
				return Fields[ "vnd_ct_phx" ].ToString();
			}
			set
			{
				Fields[ "vnd_ct_phx" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_EA(80) - Non-OEM Supplier contact e-mail address" )]
		[System.ComponentModel.Category( "Non-Oem Supplier" )]
		public string ContactEmailAddress
		{
			get
			{
				return Fields[ "vnd_ea" ].ToString();
			}
			set
			{
				Fields[ "vnd_ea" ].Value = value;
			}
		}

		[System.ComponentModel.Description( "VND_TAX_ID(30) - Non-OEM Supplier federal tax ID number for taxing purposes" )]
		[System.ComponentModel.Category( "Non-OEM Supplier" )]
		public string FederalTaxIDNumber
		{
			get
			{
				return Fields[ "vnd_tax_id" ].ToString();
			}
			set
			{
				Fields[ "vnd_tax_id" ].Value = value;
			}
		}

		/// <summary>
		/// Exposes "ven" as the name of the enclosing element; WriteXml itself writes only the row
		/// element, so the root is left to the caller.
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.ROOT;
			}
		}


		#endregion


		#region Methods

		/// <summary>
		/// If the reader is not on a row element, the method returns without reading anything and
		/// leaves the reader where it was.
		/// </summary>
		public override void ReadXml( XmlReader xmlReader )
		{
			if ( xmlReader.Name == XmlTag.ROW )
			{
				// Consumes the row start tag so that the reader sits on the first child element.
				xmlReader.ReadStartElement();
				// Each call passes only the reader and no tag name, so values are assigned by
				// position: the first child goes to CompanyIDCode, the second to CompanyName, and
				// so on. Reordering these lines or the children in the input shifts every value
				// that follows.
				this.CompanyIDCode						= XmlUtility.ReadElementString( xmlReader );
				this.CompanyName						= XmlUtility.ReadElementString( xmlReader );
				this.Address1							= XmlUtility.ReadElementString( xmlReader );
				this.Address2							= XmlUtility.ReadElementString( xmlReader );
				this.City								= XmlUtility.ReadElementString( xmlReader );
				this.StateProvince						= XmlUtility.ReadElementString( xmlReader );
				this.ZipPostalCode						= XmlUtility.ReadElementString( xmlReader );
				this.Country							= XmlUtility.ReadElementString( xmlReader );
				this.PhoneNumber1						= XmlUtility.ReadElementString( xmlReader );
				this.PhoneExtension1					= XmlUtility.ReadElementString( xmlReader );
				this.PhoneNumber2						= XmlUtility.ReadElementString( xmlReader );
				this.PhoneExtension2					= XmlUtility.ReadElementString( xmlReader );
				this.FaxNumber							= XmlUtility.ReadElementString( xmlReader );
				this.FaxExtension						= XmlUtility.ReadElementString( xmlReader );
				this.ContactLastName					= XmlUtility.ReadElementString( xmlReader );
				this.ContactFirstName					= XmlUtility.ReadElementString( xmlReader );
				this.ContactJobTitle					= XmlUtility.ReadElementString( xmlReader );
				this.ContactPhoneNumber					= XmlUtility.ReadElementString( xmlReader );
				this.ContactPhoneNumberExtension		= XmlUtility.ReadElementString( xmlReader );
				this.ContactEmailAddress				= XmlUtility.ReadElementString( xmlReader );
				// The tax ID is the 21st and last child, matching the last element written by
				// WriteXml.
				this.FederalTaxIDNumber					= XmlUtility.ReadElementString( xmlReader );
				// Expects the closing row tag next; XmlReader.ReadEndElement throws an
				// XmlException if the row has any child left after the 21 read above.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element whose children appear in exactly the order ReadXml reads them, so
		/// its output can be read back into a new instance.
		/// </summary>
		public override void WriteXml( System.Xml.XmlWriter xmlWriter )
		{
			// No root element is written here; a caller writing several rows wraps them in the
			// element named by XmlTagRoot.
			xmlWriter.WriteStartElement( XmlTag.ROW );
			// Element names come from XmlTag and values from the properties, so each child holds
			// the current content of its field.
			xmlWriter.WriteElementString( XmlTag.VND_CO_ID,			this.CompanyIDCode );
			xmlWriter.WriteElementString( XmlTag.VND_CO_NM,			this.CompanyName );
			xmlWriter.WriteElementString( XmlTag.VND_ADDR1,			this.Address1 );
			xmlWriter.WriteElementString( XmlTag.VND_ADDR2,			this.Address2 );
			xmlWriter.WriteElementString( XmlTag.VND_CITY,			this.City );
			xmlWriter.WriteElementString( XmlTag.VND_STATE,			this.StateProvince );
			xmlWriter.WriteElementString( XmlTag.VND_ZIP,			this.ZipPostalCode );
			xmlWriter.WriteElementString( XmlTag.VND_CTRY,			this.Country );
			xmlWriter.WriteElementString( XmlTag.VND_PH1,			this.PhoneNumber1 );
			xmlWriter.WriteElementString( XmlTag.VND_PH1X,			this.PhoneExtension1 );
			xmlWriter.WriteElementString( XmlTag.VND_PH2,			this.PhoneNumber2 );
			xmlWriter.WriteElementString( XmlTag.VND_PH2X,			this.PhoneExtension2 );
			xmlWriter.WriteElementString( XmlTag.VND_FAX,			this.FaxNumber );
			xmlWriter.WriteElementString( XmlTag.VND_FAXX,			this.FaxExtension );
			xmlWriter.WriteElementString( XmlTag.VND_CT_LN,			this.ContactLastName );
			xmlWriter.WriteElementString( XmlTag.VND_CT_FN,			this.ContactFirstName );
			xmlWriter.WriteElementString( XmlTag.VND_CT_TIT,		this.ContactJobTitle );
			xmlWriter.WriteElementString( XmlTag.VND_CT_PH,			this.ContactPhoneNumber );
			xmlWriter.WriteElementString( XmlTag.VND_CT_PHX,		this.ContactPhoneNumberExtension );
			xmlWriter.WriteElementString( XmlTag.VND_EA,			this.ContactEmailAddress );
			// The tax ID child must stay last to keep the positional match with ReadXml.
			xmlWriter.WriteElementString( XmlTag.VND_TAX_ID,		this.FederalTaxIDNumber );
			// Closes the row element opened above; every child is written between the two calls.
			xmlWriter.WriteEndElement();
		}

		#endregion

		/// <summary>
		/// Private constants for the element names used by ReadXml's check and by WriteXml; ReadXml
		/// does not compare the child names against them.
		/// </summary>
		private class XmlTag
		{
			/// <summary>
			/// Returned by XmlTagRoot as the name of the element that surrounds the rows.
			/// </summary>
			public const	string	ROOT			= "ven";
			/// <summary>
			/// Marks a single supplier record; ReadXml acts only when the reader is positioned on
			/// an element with this name.
			/// </summary>
			public const	string	ROW				= "row";
			/// <summary>
			/// From here on each constant equals the field name registered in the constructor, so
			/// the XML element names and the field names are the same strings.
			/// </summary>
			public const	string	VND_CO_ID		= "vnd_co_id";
			public const	string	VND_CO_NM		= "vnd_co_nm";
			public const	string	VND_ADDR1		= "vnd_addr1";
			public const	string	VND_ADDR2		= "vnd_addr2";
			public const	string	VND_CITY		= "vnd_city";
			public const	string	VND_STATE		= "vnd_state";
			public const	string	VND_ZIP			= "vnd_zip";
			public const	string	VND_CTRY		= "vnd_ctry";
			public const	string	VND_PH1			= "vnd_ph1";
			public const	string	VND_PH1X		= "vnd_ph1x";
			public const	string	VND_PH2			= "vnd_ph2";
			public const	string	VND_PH2X		= "vnd_ph2x";
			public const	string	VND_FAX			= "vnd_fax";
			public const	string	VND_FAXX		= "vnd_faxx";
			public const	string	VND_CT_LN		= "vnd_ct_ln";
			public const	string	VND_CT_FN		= "vnd_ct_fn";
			public const	string	VND_CT_TIT		= "vnd_ct_tit";
			public const	string	VND_CT_PH		= "vnd_ct_ph";
			public const	string	VND_CT_PHX		= "vnd_ct_phx";
			public const	string	VND_EA			= "vnd_ea";
			public const	string	VND_TAX_ID		= "vnd_tax_id";
		}
	}
}
