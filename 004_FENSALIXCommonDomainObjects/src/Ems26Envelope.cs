/*
 * Holds one transaction-level envelope record of estimate metadata and moves it between typed
 * properties and XML. The constructor registers 25 typed, fixed-width fields in the inherited
 * Fields collection. Every property reads and writes one of those fields by its string key.
 * WriteXml emits the properties as children of a single row element in a fixed sequence, and
 * ReadXml consumes them back in that same sequence. The two XML methods therefore share an
 * ordering contract: a field added, removed or moved in one of them must change identically in the
 * other.
 */
using System;
using System.ComponentModel;
using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	// The Envelope file provides a means to store information that allows host or receiving systems to be able
	// to determine various characteristics of the estimate.  The envelope is also where message level information
	// is stored that would apply to all vehicles included in the transaction.  This file is created by the
	// estimating system and can only exist once per transaction.
	public class Ems26Envelope : XBaseFileRecordBase, IEmsEnvelope
	{
		#region Xml Tags
		/// <summary>
		/// Element names for the XML form; each child tag has the same text as the matching field
		/// key in the constructor, but the constructor and properties use their own string literals
		/// rather than these constants, so renaming a tag means editing both places.
		/// </summary>
		private class XmlTag
		{
			public const String
				ROOT			= "env",
				ROW				= "row",
				EST_SYSTEM		= "est_system",
				SW_VERSION		= "sw_version",
				DB_VERSION		= "db_version",
				DB_DATE			= "db_date",
				UNQFILE_ID		= "unqfile_id",
				RO_ID			= "ro_id",
				ESTFILE_ID		= "estfile_id",
				SUPP_NO			= "supp_no",
				EST_CTRY		= "est_ctry",
				TOP_SECRET		= "top_secret",
				H_TRANS_ID		= "h_trans_id",
				H_CTRL_NO		= "h_ctrl_no",
				TRANS_TYPE		= "trans_type",
				STATUS			= "status",
				CREATE_DT		= "create_dt",
				CREATE_TM		= "create_tm",
				TRANSMT_DT		= "transmt_dt",
				TRANSMT_TM		= "transmt_tm",
				INCL_ADMIN		= "incl_admin",
				INCL_VEH		= "incl_veh",
				INCL_EST		= "incl_est",
				INCL_PROFL		= "incl_profl",
				INCL_TOTAL		= "incl_total",
				INCL_VENDR		= "incl_vendr",
				EMS_VER			= "ems_ver";
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Builds the record schema once per instance, so every property accessor below can assume
		/// its key already exists in Fields.
		/// </summary>
		public Ems26Envelope()
			: base(false)
		{
			// Arguments are key, storage type, width and decimal places; each width matches the
			// number in parentheses in the property's Description attribute, for example
			// est_system 1 and estfile_id 38.
			Fields.Add("est_system",	FieldType.Character,	1, 0);
			Fields.Add("sw_version",	FieldType.Character,	10, 0);
			Fields.Add("db_version",	FieldType.Character,	12, 0);
			// Date fields are stored with width 8 and read back through ToNullableDateTime, so an
			// unset date surfaces as null rather than a default DateTime.
			Fields.Add("db_date",		FieldType.Date,			8, 0);
			Fields.Add("unqfile_id",	FieldType.Character,	8, 0);
			Fields.Add("ro_id",			FieldType.Character,	8, 0);
			Fields.Add("estfile_id",	FieldType.Character,	38, 0);
			Fields.Add("supp_no",		FieldType.Character,	3, 0);
			Fields.Add("est_ctry",		FieldType.Character,	3, 0);
			Fields.Add("top_secret",	FieldType.Character,	80, 0);
			Fields.Add("h_trans_id",	FieldType.Character,	9, 0);
			Fields.Add("h_ctrl_no",		FieldType.Character,	9, 0);
			Fields.Add("trans_type",	FieldType.Character,	1, 0);
			// Logical fields take width 1 and are exposed as Boolean?, giving three states: true,
			// false and unset.
			Fields.Add("status",		FieldType.Logical,		1, 0);
			Fields.Add("create_dt",		FieldType.Date,			8, 0);
			Fields.Add("create_tm",		FieldType.Character,	6, 0);
			Fields.Add("transmt_dt",	FieldType.Date,			8, 0);
			Fields.Add("transmt_tm",	FieldType.Character,	6, 0);
			Fields.Add("incl_admin",	FieldType.Logical,		1, 0);
			Fields.Add("incl_veh",		FieldType.Logical,		1, 0);
			Fields.Add("incl_est",		FieldType.Logical,		1, 0);
			Fields.Add("incl_profl",	FieldType.Logical,		1, 0);
			Fields.Add("incl_total",	FieldType.Logical,		1, 0);
			Fields.Add("incl_vendr",	FieldType.Logical,		1, 0);
			Fields.Add("ems_ver",		FieldType.Character,	5, 0);
		}
		#endregion
			
		#region Properties

		#region Internal Control - Software
		/// <summary>
		/// Category and Description only group and label the property for designers and property
		/// grids; they do not affect storage or XML.
		/// </summary>
		[Category("Internal Control - Software")]
		[Description("EST_SYSTEM(1) - Estimating Platform - refer to Cieca Code Table #23 for more details")]
		public String EstimatingPlatform
		{
			// Each string getter returns the stored field through ToString, and each setter
			// assigns the raw value to the field's Value, so all state lives in Fields and nothing
			// is cached on the object.
			get { return Fields["est_system"].ToString(); }
			set { Fields["est_system"].Value = value; }
		}

		[Category("Internal Control - Software")]
		[Description("SW_VERSION(10) - Version of software used to create estimate")]
		public String SoftwareVersion
		{
			get { return Fields["sw_version"].ToString(); }
			set { Fields["sw_version"].Value = value; }
		}
		#endregion

		#region Internal Control - Database
		[Category("Internal Control - Database")]
		[Description("DB_VERSION(12) - Database used to create estimate")]
		public String DatabaseVersion
		{
			get { return Fields["db_version"].ToString(); }
			set { Fields["db_version"].Value = value; }
		}

		/// <summary>
		/// Nullable date property; assigning null stores null in the field, and WriteXml later
		/// turns it into text through EmsConverter.ToString.
		/// </summary>
		[Category("Internal Control - Database")]
		[Description("DB_DATE(8) - Date of the Database used to create estimate (MM/DD/CCYY)")]
		public DateTime? DatabaseDate
		{
			// Reads the stored value as DateTime?, the counterpart of the
			// EmsConverter.ToNullableDateTime conversion that ReadXml applies before assigning
			// here.
			get { return Fields["db_date"].ToNullableDateTime(); }
			set { Fields["db_date"].Value = value; }
		}
		#endregion

		#region Internal Control - Estimate ID
		[Category("Internal Control - Estimate ID")]
		[Description("UNQFILE_ID(8) - File Identifier that is the unique link between applications.")]
		public String UniqueFileIdentifier
		{
			get { return Fields["unqfile_id"].ToString(); }
			set { Fields["unqfile_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("RO_ID(8) - Repair Order Identifier (can be changeable)")]
		public String RepairOrderIdentifier
		{
			get { return Fields["ro_id"].ToString(); }
			set { Fields["ro_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("ESTFILE_ID(38) - File Identifier of the Estimate")]
		public String EstimateFileIdentifier
		{
			get { return Fields["estfile_id"].ToString(); }
			set { Fields["estfile_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("SUPP_NO(3) - Supplemental number")]
		public String EstimateSupplementNumber
		{
			get { return Fields["supp_no"].ToString(); }
			set { Fields["supp_no"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("EST_CTRY(3) - Country Code for Estimate File - refer to Cieca Code Table #24 for more details")]
		public String CountryCode
		{
			get { return Fields["est_ctry"].ToString(); }
			set { Fields["est_ctry"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("TOP_SECRET(80) - Super Secret Field to be used as agreed between Trading Partners")]
		public String PartnerDefinedMessage
		{
			get { return Fields["top_secret"].ToString(); }
			set { Fields["top_secret"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("H_TRANS_ID(9) - Transaction identifier")]
		public String HostTransactionIdentifier
		{
			get { return Fields["h_trans_id"].ToString(); }
			set { Fields["h_trans_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("H_CTRL_NO(9) - Transaction set identifier")]
		public String HostControlNumber
		{
			get { return Fields["h_ctrl_no"].ToString(); }
			set { Fields["h_ctrl_no"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("TRANS_TYPE(1) - Type of transaction - refer to Cieca Code Table #1 for more details")]
		public String TransactionType
		{
			get { return Fields["trans_type"].ToString(); }
			set { Fields["trans_type"].Value = value; }
		}

		/// <summary>
		/// Per its description, true marks a committed estimate or supplement and false one still
		/// in progress; null leaves the state unspecified.
		/// </summary>
		[Category("Internal Control - Estimate ID")]
		[Description("STATUS(1) - Estimate/Supplement Status True=Committed  False=In Progress")]
		public Boolean? EstimateSupplementStatus
		{
			get { return Fields["status"].ToNullableBoolean(); }
			set { Fields["status"].Value = value; }
		}
		
		[Category("Internal Control - Estimate ID")]
		[Description("CREATE_DT(8) - Date the transaction was created (MM/DD/CCYY)")]
		public DateTime? CreationDate
		{
			get { return Fields["create_dt"].ToNullableDateTime(); }
			set { Fields["create_dt"].Value = value; }
		}

		/// <summary>
		/// Time is kept as plain text, not a DateTime, so a value such as 143005 for 14:30:05
		/// passes through unparsed and unvalidated by this class.
		/// </summary>
		[Category("Internal Control - Estimate ID")]
		[Description("CREATE_TM(6) - Time the transaction was created (HHMMSS)")]
		public String CreationTime
		{
			get { return Fields["create_tm"].ToString(); }
			set { Fields["create_tm"].Value = value; }
		}
		
		[Category("Internal Control - Estimate ID")]
		[Description("TRANSMT_DT(8) - Date the transaction was transmitted (MM/DD/CCYY)")]
		public DateTime? TransmitDate
		{
			get { return Fields["transmt_dt"].ToNullableDateTime(); }
			set { Fields["transmt_dt"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("TRANSMT_TM(6) - Time the transaction was transmitted (HHMM)")]
		public String TransmitTime
		{
			get { return Fields["transmt_tm"].ToString(); }
			set { Fields["transmt_tm"].Value = value; }
		}
		#endregion

		#region Internal Control - Enclosures
		/// <summary>
		/// The six flags in this region record which companion records travel with the envelope in
		/// the same transaction; each is three-state like the other logical fields.
		/// </summary>
		[Category("Internal Control - Enclosures")]
		[Description("INCL_ADMIN(1) - Indicates whether ADMIN file included in transaction set (T/F)")]
		public Boolean? AdminInfoIncluded
		{
			get { return Fields["incl_admin"].ToNullableBoolean(); }
			set { Fields["incl_admin"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_VEH(1) - Indicates whether VEHICLE file included in transaction set (T/F)")]
		public Boolean? VehicleInfoIncluded
		{
			get { return Fields["incl_veh"].ToNullableBoolean(); }
			set { Fields["incl_veh"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_EST(1) - Indicates whether ESTIMATE file included in transaction set (T/F)")]
		public Boolean? EstimateDetailInfoIncluded
		{
			get { return Fields["incl_est"].ToNullableBoolean(); }
			set { Fields["incl_est"].Value = value; }
		}
		
		[Category("Internal Control - Enclosures")]
		[Description("INCL_PROFL(1) - Indicates whether PROFILE/RATES file(s) included in transaction set (T/F)")]
		public Boolean? ProfileRatesInfoIncluded
		{
			get { return Fields["incl_profl"].ToNullableBoolean(); }
			set { Fields["incl_profl"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_TOTAL(1) - Indicates whether TOTALS file(s) included in transaction set (T/F)")]
		public Boolean? TotalsInfoIncluded
		{
			get { return Fields["incl_total"].ToNullableBoolean(); }
			set { Fields["incl_total"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_VENDR(1) - Indicates whether NON-OEM SUPPLIER file included in transaction set (T/F)")]
		public Boolean? NonOemSupplierInfoIncluded
		{
			get { return Fields["incl_vendr"].ToNullableBoolean(); }
			set { Fields["incl_vendr"].Value = value; }
		}

		/// <summary>
		/// Stored as a five-character string and written verbatim, with no conversion on read or
		/// write.
		/// </summary>
		[Category("Internal Control - Enclosures")]
		[Description("EMS_VER(5) - Indicates which version of EMS was used to create export")]
		public String CiecaEmsVersionNumber
		{
			get { return Fields["ems_ver"].ToString(); }
			set { Fields["ems_ver"].Value = value; }
		}
		#endregion

		#endregion

		#region Xml I/O
		/// <summary>
		/// Name of the outer element for this record type; this class itself writes only the inner
		/// row element.
		/// </summary>
		public override String XmlTagRoot { get { return XmlTag.ROOT; } }
		/// <summary>
		/// Fills every property from one row element; the reader is expected to be positioned on
		/// the row start tag when called.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			// When the reader is on any other node, the method returns without reading or moving
			// it, leaving all properties unchanged.
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Consumes the row start tag so the next read lands on the first child element.
				xmlReader.ReadStartElement();
				// Each ReadElementString call takes only the reader, with no tag name, so values
				// are assigned by position: the first child goes to EstimatingPlatform, the second
				// to SoftwareVersion, and so on, regardless of the child's actual tag.
				EstimatingPlatform						= XmlUtility.ReadElementString(xmlReader);
				SoftwareVersion							= XmlUtility.ReadElementString(xmlReader);
				DatabaseVersion							= XmlUtility.ReadElementString(xmlReader);
				// Date and logical children arrive as text and pass through EmsConverter before
				// assignment, mirroring the EmsConverter.ToString calls in WriteXml so a written
				// record reads back to the same nullable values.
				DatabaseDate							= EmsConverter	.ToNullableDateTime	(XmlUtility.ReadElementString(xmlReader));
				UniqueFileIdentifier					= XmlUtility.ReadElementString(xmlReader);
				RepairOrderIdentifier					= XmlUtility.ReadElementString(xmlReader);
				EstimateFileIdentifier					= XmlUtility.ReadElementString(xmlReader);
				EstimateSupplementNumber				= XmlUtility.ReadElementString(xmlReader);
				CountryCode								= XmlUtility.ReadElementString(xmlReader);
				PartnerDefinedMessage					= XmlUtility.ReadElementString(xmlReader);
				HostTransactionIdentifier				= XmlUtility.ReadElementString(xmlReader);
				HostControlNumber						= XmlUtility.ReadElementString(xmlReader);
				TransactionType							= XmlUtility.ReadElementString(xmlReader);
				// Status is the fourteenth positional read, matching the fourteenth element
				// written by WriteXml; inserting a read above this line would shift every later
				// value onto the wrong property.
				EstimateSupplementStatus				= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				CreationDate							= EmsConverter	.ToNullableDateTime	(XmlUtility.ReadElementString(xmlReader));
				CreationTime							= XmlUtility.ReadElementString(xmlReader);
				TransmitDate							= EmsConverter	.ToNullableDateTime	(XmlUtility.ReadElementString(xmlReader));
				TransmitTime							= XmlUtility.ReadElementString(xmlReader);
				AdminInfoIncluded						= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				VehicleInfoIncluded						= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				EstimateDetailInfoIncluded				= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				ProfileRatesInfoIncluded				= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				TotalsInfoIncluded						= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				NonOemSupplierInfoIncluded				= EmsConverter	.ToNullableBoolean	(XmlUtility.ReadElementString(xmlReader));
				// Twenty-fifth and last child read, matching the twenty-fifth field registered in
				// the constructor and the last element written.
				CiecaEmsVersionNumber					= XmlUtility.ReadElementString(xmlReader);
				// Consumes the row end tag; if the row holds more children than the 25 read above,
				// the reader will not be on the end tag at this point.
				xmlReader.ReadEndElement();
			}
		}
		/// <summary>
		/// Writes the record as a single row element with 25 child elements, in the exact order
		/// ReadXml expects them.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Opens the row element; the matching close comes from WriteEndElement after the last
			// child.
			xmlWriter.WriteStartElement(XmlTag.ROW);
			// String properties are written as they are, so a blank field yields an element with
			// empty text and the child count stays fixed at 25.
			xmlWriter.WriteElementString(XmlTag.EST_SYSTEM,		EstimatingPlatform);
			xmlWriter.WriteElementString(XmlTag.SW_VERSION,		SoftwareVersion);
			xmlWriter.WriteElementString(XmlTag.DB_VERSION,		DatabaseVersion);
			// Nullable dates and flags are turned to text by EmsConverter.ToString so that
			// ReadXml's EmsConverter conversions can parse them back.
			xmlWriter.WriteElementString(XmlTag.DB_DATE,		EmsConverter.ToString(DatabaseDate));
			xmlWriter.WriteElementString(XmlTag.UNQFILE_ID,		UniqueFileIdentifier);
			xmlWriter.WriteElementString(XmlTag.RO_ID,			RepairOrderIdentifier);
			xmlWriter.WriteElementString(XmlTag.ESTFILE_ID,		EstimateFileIdentifier);
			xmlWriter.WriteElementString(XmlTag.SUPP_NO,		EstimateSupplementNumber);
			xmlWriter.WriteElementString(XmlTag.EST_CTRY,		CountryCode);
			xmlWriter.WriteElementString(XmlTag.TOP_SECRET,		PartnerDefinedMessage);
			xmlWriter.WriteElementString(XmlTag.H_TRANS_ID,		HostTransactionIdentifier);
			xmlWriter.WriteElementString(XmlTag.H_CTRL_NO,		HostControlNumber);
			xmlWriter.WriteElementString(XmlTag.TRANS_TYPE,		TransactionType);
			// The status flag goes out fourteenth, keeping its position aligned with the
			// fourteenth read in ReadXml.
			xmlWriter.WriteElementString(XmlTag.STATUS,			EmsConverter.ToString(EstimateSupplementStatus));
			xmlWriter.WriteElementString(XmlTag.CREATE_DT,		EmsConverter.ToString(CreationDate));
			xmlWriter.WriteElementString(XmlTag.CREATE_TM,		CreationTime);
			xmlWriter.WriteElementString(XmlTag.TRANSMT_DT,		EmsConverter.ToString(TransmitDate));
			xmlWriter.WriteElementString(XmlTag.TRANSMT_TM,		TransmitTime);
			xmlWriter.WriteElementString(XmlTag.INCL_ADMIN,		EmsConverter.ToString(AdminInfoIncluded));
			xmlWriter.WriteElementString(XmlTag.INCL_VEH,		EmsConverter.ToString(VehicleInfoIncluded));
			xmlWriter.WriteElementString(XmlTag.INCL_EST,		EmsConverter.ToString(EstimateDetailInfoIncluded));
			xmlWriter.WriteElementString(XmlTag.INCL_PROFL,		EmsConverter.ToString(ProfileRatesInfoIncluded));
			xmlWriter.WriteElementString(XmlTag.INCL_TOTAL,		EmsConverter.ToString(TotalsInfoIncluded));
			xmlWriter.WriteElementString(XmlTag.INCL_VENDR,		EmsConverter.ToString(NonOemSupplierInfoIncluded));
			// Version string is the final child; adding a field after it requires a matching read
			// after CiecaEmsVersionNumber in ReadXml.
			xmlWriter.WriteElementString(XmlTag.EMS_VER,		CiecaEmsVersionNumber);
			// Closes the row element that was opened at the start of the method.
			xmlWriter.WriteEndElement();
		}
		#endregion
	}
}
