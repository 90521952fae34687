/*
 * Holds one EMS type 201 envelope record as a set of named fixed-width fields and moves it to and
 * from XML. The constructor registers 25 fields in the record's Fields collection. Each property
 * reads or writes one of those fields by its string key, exposing date and logical fields as
 * nullable DateTime and bool. ReadXml and WriteXml walk the same 25 values in the same order
 * inside a row element. Writing labels each value with its tag name, while reading assigns values
 * by position alone. So the field list, the assignment order in ReadXml and the element order in
 * WriteXml must stay in step.
 */
namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using FENSALIX.Framework.Xml;
	using System.Xml;
	using System.Collections.Generic;
	using FENSALIX.Framework;

	/// <summary>
	/// EMS Type 201 Envelope.
	/// </summary>
	public class Ems201Envelope : XBaseFileRecordBase, IEmsEnvelope
	{
	   #region XML Tags

		/// <summary>
		/// Holds the element names for the XML form. WriteXml uses every child constant, while
		/// ReadXml checks only ROW, so renaming a child constant changes the written output but not
		/// what ReadXml accepts.
		/// </summary>
		private class XmlTag
		{
			/// <summary>
			/// Returned through XmlTagRoot. WriteXml does not write this element; it writes only
			/// the row beneath it.
			/// </summary>
			public const string ROOT = "env";
			/// <summary>
			/// Wraps one record's values. ReadXml does anything only when the reader is positioned
			/// on an element with this name.
			/// </summary>
			public const string ROW = "row";
			public const string EST_SYSTEM = "est_system";
			public const string SW_VERSION = "sw_version";
			public const string DB_VERSION = "db_version";
			public const string DB_DATE = "db_date";
			public const string UNQFILE_ID = "unqfile_id";
			public const string RO_ID = "ro_id";
			public const string ESTFILE_ID = "estfile_id";
			public const string SUPP_NO = "supp_no";
			public const string EST_CTRY = "est_ctry";
			public const string TOP_SECRET = "top_secret";
			public const string H_TRANS_ID = "h_trans_id";
			public const string H_CTRL_NO = "h_ctrl_no";
			public const string TRANS_TYPE = "trans_type";
			public const string STATUS = "status";
			public const string CREATE_DT = "create_dt";
			public const string CREATE_TM = "create_tm";
			public const string TRANSMT_DT = "transmt_dt";
			public const string TRANSMT_TM = "transmt_tm";
			public const string INCL_ADMIN = "incl_admin";
			public const string INCL_VEH = "incl_veh";
			public const string INCL_EST = "incl_est";
			public const string INCL_PROFL = "incl_profl";
			public const string INCL_TOTAL = "incl_total";
			public const string INCL_VENDR = "incl_vendr";
			public const string EMS_VER = "ems_ver";
		}

		#endregion

		#region Constructors and Finalizers (1)

		/// <summary>
		/// Creates a new instance of the <see cref="Ems201Envelope"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Collections.Generic.ICollection`1<FENSALIX.Database.DatabaseStructure.XBaseField>.Add(System.String,FENSALIX.Database.DatabaseStructure.XBaseField)", Justification = "The argument is a structure")]
		public Ems201Envelope()
          : base(false)
		{
			// Registers the fields in record order, each with a type and a width. Each width
			// matches the number in the matching property's Description: est_system is 1 wide and
			// estfile_id is 38 wide. The keys are literal strings rather than XmlTag constants, so
			// a key renamed here must also be renamed in its property's getter and setter.
			Fields.Add("est_system"	, FieldType.Character	,	1, 0);
			Fields.Add("sw_version"	, FieldType.Character	,	10, 0);

			Fields.Add("db_version"	, FieldType.Character	,	12, 0);
			// db_date is declared as a Date field, so its property reads it back through
			// ToNullableDateTime rather than ToString.
			Fields.Add("db_date"		, FieldType.Date			,	8, 0);

			Fields.Add("unqfile_id"	, FieldType.Character	,	8, 0);
			Fields.Add("ro_id"		, FieldType.Character	,	8, 0);
			Fields.Add("estfile_id"	, FieldType.Character	,	38, 0);
			Fields.Add("supp_no"		, FieldType.Character	,	3, 0);
			Fields.Add("est_ctry"	, FieldType.Character	,	3, 0);
			// At 80 characters this is the widest field in the record. Its property is
			// PartnerDefinedMessage, so trace it by this key rather than by the property name.
			Fields.Add("top_secret"	, FieldType.Character	,	80, 0);
			Fields.Add("h_trans_id"	, FieldType.Character	,	9, 0);
			Fields.Add("h_ctrl_no"	, FieldType.Character	,	9, 0);

			Fields.Add("trans_type"	, FieldType.Character	,	1, 0);
			// status and the six incl_ fields are Logical with width 1. Their properties expose
			// them as bool?, so null can be held alongside true and false.
			Fields.Add("status"		, FieldType.Logical		,	1, 0);
			Fields.Add("create_dt"	, FieldType.Date			,	8, 0);
			Fields.Add("create_tm"	, FieldType.Character	,	6, 0);
			Fields.Add("transmt_dt"	, FieldType.Date			,	8, 0);
			Fields.Add("transmt_tm"	, FieldType.Character	,	6, 0);
			Fields.Add("incl_admin"	, FieldType.Logical		,	1, 0);
			Fields.Add("incl_veh"	, FieldType.Logical		,	1, 0);
			Fields.Add("incl_est"	, FieldType.Logical		,	1, 0);
			Fields.Add("incl_profl"	, FieldType.Logical		,	1, 0);
			Fields.Add("incl_total"	, FieldType.Logical		,	1, 0);
			Fields.Add("incl_vendr"	, FieldType.Logical		,	1, 0);
			// This is the last field, and ReadXml and WriteXml also end with it. A new field must
			// be added at the same position here, in ReadXml and in WriteXml.
			Fields.Add("ems_ver"		, FieldType.Character	,	5, 0);
		}
		#endregion Constructors and Finalizers

		#region Properties (25)

		/// <summary>
		/// Each property is a thin view over one field. The getter converts the stored field
		/// through ToString, ToNullableDateTime or ToNullableBoolean. The setter stores the value
		/// unchanged into Value, so nothing in these properties trims text to the field width or
		/// checks its format.
		/// </summary>
		[Category("Internal Control - Software")]
		[Description("EST_SYSTEM(1) - Estimating Platform")]
		public string EstimatingPlatform
		{
			get { return Fields["est_system"].ToString(); }
			set { Fields["est_system"].Value = value; }
		}

		[Category("Internal Control - Software")]
		[Description("SW_VERSION(10) - Version of software used to create estimate")]
		public string SoftwareVersion
		{
			get { return Fields["sw_version"].ToString(); }
			set { Fields["sw_version"].Value = value; }
		}

		[Category("Internal Control - Database")]
		[Description("DB_VERSION(12) - Database used to create estimate")]
		public string DatabaseVersion
		{
			get { return Fields["db_version"].ToString(); }
			set { Fields["db_version"].Value = value; }
		}

		[Category("Internal Control - Database")]
		[Description("DB_DATE(8) - Date of the Database used to create estimate (MM/DD/CCYY)")]
		public DateTime? DatabaseDate
		{
			// Assigning null stores null in the field's Value; the getter then goes through
			// ToNullableDateTime to give back a DateTime?.
			get { return Fields["db_date"].ToNullableDateTime(); }
			set { Fields["db_date"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("UNQFILE_ID(8) - File Identifier that is the unique link between applications.")]
		public string UniqueFileIdentifier
		{
			get { return Fields["unqfile_id"].ToString(); }
			set { Fields["unqfile_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("RO_ID(8) - Repair Order Identifier (can be changeable)")]
		public string RepairOrderIdentifier
		{
			get { return Fields["ro_id"].ToString(); }
			set { Fields["ro_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("ESTFILE_ID(38) - File Identifier of the Estimate")]
		public string EstimateFileIdentifier
		{
			get { return Fields["estfile_id"].ToString(); }
			set { Fields["estfile_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("SUPP_NO(3) - Supplemental number")]
		public string EstimateSupplementNumber
		{
			get { return Fields["supp_no"].ToString(); }
			set { Fields["supp_no"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("EST_CTRY(3) - Country Code for Estimate File")]
		public string CountryCode
		{
			get { return Fields["est_ctry"].ToString(); }
			set { Fields["est_ctry"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("TOP_SECRET(80) - Super Secret Field to be used as agreed between Trading Partners")]
		public string PartnerDefinedMessage
		{
			// The property, field and tag names differ here: the property is
			// PartnerDefinedMessage, while both the field key and the XML tag are top_secret.
			get { return Fields["top_secret"].ToString(); }
			set { Fields["top_secret"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("H_TRANS_ID(9) - Transaction identifier")]
		public string HostTransactionIdentifier
		{
			get { return Fields["h_trans_id"].ToString(); }
			set { Fields["h_trans_id"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("H_CTRL_NO(9) - Transaction set identifier")]
		public string HostControlNumber
		{
			get { return Fields["h_ctrl_no"].ToString(); }
			set { Fields["h_ctrl_no"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("TRANS_TYPE(1) - Type of transaction")]
		public string TransactionType
		{
			get { return Fields["trans_type"].ToString(); }
			set { Fields["trans_type"].Value = value; }
		}

		[Category("Internal Control - Estimate ID")]
		[Description("STATUS(1) - Estimate/Supplement Status True=Committed  False=In Progress")]
		public bool? EstimateSupplementStatus
		{
			// WriteXml writes this value through EmsConverter.ToString, and ReadXml parses it
			// through EmsConverter.ToNullableBoolean, so both directions depend on the converter's
			// text form.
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

		[Category("Internal Control - Estimate ID")]
		[Description("CREATE_TM(6) - Time the transaction was created (HHMMSS)")]
		public string CreationTime
		{
			// The time is kept as a plain string separate from CreationDate, so its text is stored
			// and written exactly as it was set.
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
		public string TransmitTime
		{
			get { return Fields["transmt_tm"].ToString(); }
			set { Fields["transmt_tm"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_ADMIN(1) - Indicates whether ADMIN file included in transaction set (T/F)")]
		public bool? AdminInfoIncluded
		{
			get { return Fields["incl_admin"].ToNullableBoolean(); }
			set { Fields["incl_admin"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_VEH(1) - Indicates whether VEHICLE file included in transaction set (T/F)")]
		public bool? VehicleInfoIncluded
		{
			get { return Fields["incl_veh"].ToNullableBoolean(); }
			set { Fields["incl_veh"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_EST(1) - Indicates whether ESTIMATE file included in transaction set (T/F)")]
		public bool? EstimateDetailInfoIncluded
		{
			get { return Fields["incl_est"].ToNullableBoolean(); }
			set { Fields["incl_est"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_PROFL(1) - Indicates whether PROFILE/RATES file(s) included in transaction set (T/F)")]
		public bool? ProfileRatesInfoIncluded
		{
			get { return Fields["incl_profl"].ToNullableBoolean(); }
			set { Fields["incl_profl"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_TOTAL(1) - Indicates whether TOTALS file(s) included in transaction set (T/F)")]
		public bool? TotalsInfoIncluded
		{
			get { return Fields["incl_total"].ToNullableBoolean(); }
			set { Fields["incl_total"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("INCL_VENDR(1) - Indicates whether NON-OEM SUPPLIER file included in transaction set (T/F)")]
		public bool? NonOemSupplierInfoIncluded
		{
			get { return Fields["incl_vendr"].ToNullableBoolean(); }
			set { Fields["incl_vendr"].Value = value; }
		}

		[Category("Internal Control - Enclosures")]
		[Description("EMS_VER(5) - Indicates which version of EMS was used to create export")]
		public string CiecaEmsVersionNumber
		{
			get { return Fields["ems_ver"].ToString(); }
			set { Fields["ems_ver"].Value = value; }
		}

		#endregion Properties

      #region IEmsXBaseFieldRecord Members Defaults

      /// <summary>Gets the ems_xml XML Root tag.</summary>
      public override string XmlTagRoot
      {
         // Only the root name is exposed here; WriteXml never opens an element with it.
         get { return XmlTag.ROOT; }

      }

      /// <summary>Reads the XmlReader into object.</summary>
      public override void ReadXml(XmlReader xmlReader)
      {
         // When the reader is not on a row element, the method returns without reading. Both the
         // reader position and every property are then left unchanged.
         if (xmlReader.Name == XmlTag.ROW)
         {
            // Steps past the row start tag so that the first child element is current for the
            // reads below.
            xmlReader.ReadStartElement();

            // No tag name is passed to ReadElementString, so values map to properties by position
            // alone. The order of these 25 assignments must match the order WriteXml emits, and an
            // element out of place lands in the wrong property.
            EstimatingPlatform = XmlUtility.ReadElementString(xmlReader);
            SoftwareVersion = XmlUtility.ReadElementString(xmlReader);
            DatabaseVersion = XmlUtility.ReadElementString(xmlReader);
            // Date and logical values arrive as text and go through EmsConverter before
            // assignment. The string properties take the text directly.
            DatabaseDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
            UniqueFileIdentifier = XmlUtility.ReadElementString(xmlReader);
            RepairOrderIdentifier = XmlUtility.ReadElementString(xmlReader);
            EstimateFileIdentifier = XmlUtility.ReadElementString(xmlReader);
            EstimateSupplementNumber = XmlUtility.ReadElementString(xmlReader);
            CountryCode = XmlUtility.ReadElementString(xmlReader);
            PartnerDefinedMessage = XmlUtility.ReadElementString(xmlReader);
            HostTransactionIdentifier = XmlUtility.ReadElementString(xmlReader);
            HostControlNumber = XmlUtility.ReadElementString(xmlReader);
            TransactionType = XmlUtility.ReadElementString(xmlReader);
            // This position must line up with the status element, which WriteXml writes right
            // after trans_type.
            EstimateSupplementStatus = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            CreationDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
            CreationTime = XmlUtility.ReadElementString(xmlReader);
            TransmitDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
            TransmitTime = XmlUtility.ReadElementString(xmlReader);
            AdminInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            VehicleInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            EstimateDetailInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            ProfileRatesInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            TotalsInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            NonOemSupplierInfoIncluded = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
            // This is the final child read; the reader should now be at the row end tag.
            CiecaEmsVersionNumber = XmlUtility.ReadElementString(xmlReader);

            // Consumes the row end tag, leaving the reader past this record.
            xmlReader.ReadEndElement();
         }
      }

      /// <summary>Write file into the XmlWriter.</summary>
      public override void WriteXml(XmlWriter xmlWriter)
      {
         // Writes one row element with 25 children, in the same order as the constructor's field
         // list.
         xmlWriter.WriteStartElement(XmlTag.ROW);
         // String properties are written as they are, under the tag constant that matches their
         // field key.
         xmlWriter.WriteElementString(XmlTag.EST_SYSTEM, EstimatingPlatform);
         xmlWriter.WriteElementString(XmlTag.SW_VERSION, SoftwareVersion);
         xmlWriter.WriteElementString(XmlTag.DB_VERSION, DatabaseVersion);
         // Nullable dates and logicals are converted with EmsConverter.ToString. ReadXml passes
         // that same text to EmsConverter.ToNullableDateTime or ToNullableBoolean when reading it
         // back.
         xmlWriter.WriteElementString(XmlTag.DB_DATE, EmsConverter.ToString(DatabaseDate));
         xmlWriter.WriteElementString(XmlTag.UNQFILE_ID, UniqueFileIdentifier);
         xmlWriter.WriteElementString(XmlTag.RO_ID, RepairOrderIdentifier);
         xmlWriter.WriteElementString(XmlTag.ESTFILE_ID, EstimateFileIdentifier);
         xmlWriter.WriteElementString(XmlTag.SUPP_NO, EstimateSupplementNumber);
         xmlWriter.WriteElementString(XmlTag.EST_CTRY, CountryCode);
         xmlWriter.WriteElementString(XmlTag.TOP_SECRET, PartnerDefinedMessage);
         xmlWriter.WriteElementString(XmlTag.H_TRANS_ID, HostTransactionIdentifier);
         xmlWriter.WriteElementString(XmlTag.H_CTRL_NO, HostControlNumber);
         xmlWriter.WriteElementString(XmlTag.TRANS_TYPE, this.TransactionType);
         xmlWriter.WriteElementString(XmlTag.STATUS, EmsConverter.ToString(EstimateSupplementStatus));
         xmlWriter.WriteElementString(XmlTag.CREATE_DT, EmsConverter.ToString(CreationDate));
         xmlWriter.WriteElementString(XmlTag.CREATE_TM, CreationTime);
         xmlWriter.WriteElementString(XmlTag.TRANSMT_DT, EmsConverter.ToString(TransmitDate));
         xmlWriter.WriteElementString(XmlTag.TRANSMT_TM, TransmitTime);
         // The six incl_ flags are written in the order admin, vehicle, estimate, profile, totals,
         // vendor. ReadXml assigns its flags in that same order.
         xmlWriter.WriteElementString(XmlTag.INCL_ADMIN, EmsConverter.ToString(AdminInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.INCL_VEH, EmsConverter.ToString(VehicleInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.INCL_EST, EmsConverter.ToString(EstimateDetailInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.INCL_PROFL, EmsConverter.ToString(ProfileRatesInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.INCL_TOTAL, EmsConverter.ToString(TotalsInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.INCL_VENDR, EmsConverter.ToString(NonOemSupplierInfoIncluded));
         xmlWriter.WriteElementString(XmlTag.EMS_VER, CiecaEmsVersionNumber);
         // Closes the row element opened at the start of the method.
         xmlWriter.WriteEndElement();
      }

      #endregion IEmsXBaseFieldRecord Members
	}
}
