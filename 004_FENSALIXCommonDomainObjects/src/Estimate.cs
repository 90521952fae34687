/*
 * Holds an estimate's header values, a set of sub-objects that own related header fragments,
 * numbered line items, translation exceptions and per-type summary tables, and converts all of it
 * to and from XML. WriteXml emits the header elements in one fixed order, handing fragments to the
 * sub-objects, then seven list wrapper elements. ReadXml consumes exactly that order, so the two
 * header methods and the two list sequences must change together. Line items live in both a
 * dictionary and a list that AddLineItem keeps in step, giving lookup by line number and a
 * separately sortable order. Accept hands the whole object to a visitor unless the visitor reports
 * it is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Patterns.Visitor;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class Estimate : XmlConvertableBase, IVisitable, ITranslatorOutput
    {
        /// <summary>
        /// Element names used by the header and list read/write code below; the four tax list tags
        /// are only skipped on read and are never written by WriteXml.
        /// </summary>
        private const string tagRoot                                     = "estimate";
        private const string tagEstimateId                               = "estimate_id";
        private const string tagRepairFacilityId                         = "repair_facility_id";
        private const string tagBottomlineDiscountAmount                 = "bottomline_discount_amount";
        private const string tagTaxableBottomlineDiscountAmount          = "taxable_bottomline_discount_amount";
        private const string tagNonTaxableBottomlineDiscountAmount       = "non_taxable_bottomline_discount_amount";
        private const string tagBottomlineDiscountAppliesToDiscount      = "bottomline_discount_applies_to_discount";
        private const string tagBottomlineDiscountAppliesToTax           = "bottomline_discount_applies_to_tax";
        private const string tagBottomlineDiscountRate                   = "bottomline_discount_rate";
        private const string tagBottomlineSalesAdjustmentAmount          = "bottomline_sales_adjustment_amount";
        private const string tagBottomlineTaxAdjustmentAmount            = "bottomline_tax_adjustment_amount";
        private const string tagCountryCode                              = "country_code";
        private const string tagEmsVersion                               = "ems_version";
        private const string tagEstimateNotes                            = "estimate_notes";
        private const string tagIsTotalLoss                              = "is_total_loss";
        private const string tagIsTieredTax                              = "is_tiered_tax";
        private const string tagPartnerDefinedMessage                    = "partner_defined_message";
        private const string tagProfileName                              = "profile_name";
        private const string tagReferralSourceName                       = "referral_source_name";
        private const string tagReferralSourceType                       = "referral_source_type";
        private const string tagTotalCustomerResponsibilityAmount        = "total_customer_responsibility_amount";
        private const string tagTotalGrossAmount                          = "total_gross_amount";
        private const string tagTotalNetAmount                           = "total_net_amount";
        private const string tagTotalTaxAmount                           = "total_tax_amount";
        private const string tagTotalTaxableAmount                       = "total_taxable_amount";
        private const string tagTrackingKey                              = "tracking_key";
        private const string tagCreatedDateTime                          = "created_datetime";
        private const string tagFileSetModifiedDateTime                  = "file_set_modified_datetime";
        private const string tagUploadedByUserId                         = "uploaded_by_user_id";
        private const string tagUploadPackageID                          = "upload_package_id";
        private const string tagTranslationExceptionList                 = "translationexceptionlist";
        private const string tagEstimateItemList                         = "estimateitemlist";
        private const string tagAdditionalCostTaxList                    = "additionalcosttaxlist";
        private const string tagLaborTaxList                             = "labortaxlist";
        private const string tagMaterialTaxList                          = "materialtaxlist";
        private const string tagPartTaxList                              = "parttaxlist";
        private const string tagAdditionalCostList                       = "additionalcostlist";
        private const string tagChargeList                               = "chargelist";
        private const string tagLaborList                                = "laborlist";
        private const string tagMaterialList                             = "materiallist";
        private const string tagPartList                                 = "partlist";
        private const string tagLaborSupplementList                      = "laborsupplementlist";

        #region Object State Properites

        /// <summary>
        /// _estimateID and _uploadedByUserID sit behind setters that pass every value to
        /// Asserter.AssertIsNotNull, but readHeaderXml assigns these fields directly, so values
        /// read from XML skip that check. _repairFacilityID has no property; within this class it
        /// is set only by readHeaderXml and read only by writeHeaderXml.
        /// </summary>
        private long?   _estimateID;
        private int?    _uploadedByUserID;          
        private int?    _repairFacilityID;  

        /// <remark/>
        public long? ID
        {
            get { return _estimateID; }
            set
            {
                // Although the type is nullable, every value assigned through this setter goes to
                // the null assertion, so a null reaches _estimateID only as the initial default or
                // through readHeaderXml.
                Asserter.AssertIsNotNull("EstimateID", value);

                _estimateID = value; 
            }
        }
        public int? UploadedByUserID 
        {             
            get { return _uploadedByUserID; }             
            set
            {
                Asserter.AssertIsNotNull("UploadedByUserID",value);                 
                
                _uploadedByUserID = value;             
            }
        }
        #endregion

        #region Patterns
        
        /// <remark/>
        public readonly EstimateClaim Claim = new EstimateClaim();
        /// <remark/>
        public readonly EstimateClaimant Claimant = new EstimateClaimant();
        /// <remark/>
        public readonly EstimateEstimator Estimator = new EstimateEstimator();
        /// <remark/>
        public readonly EstimateInspection Inspection = new EstimateInspection();
        /// <remark/>
        public readonly EstimateInsurance Insurance = new EstimateInsurance();
        /// <remark/>
        public readonly EstimateInsured Insured = new EstimateInsured();
        /// <remark/>
        public readonly EstimateRepairFacility RepairFacility = new EstimateRepairFacility();
        /// <remark/>
        public readonly EstimatingSoftware EstimatingSoftware = new EstimatingSoftware();
        /// <remark/>
        public readonly EstimateTax Tax = new EstimateTax();
        /// <remark/>
        public readonly EstimateVehicle Vehicle = new EstimateVehicle();
        /// <remark/>
        public readonly EstimateOwner Owner = new EstimateOwner();
        /// <remark/>
        public readonly EstimateTranslationMetadata TranslationMetadata = new EstimateTranslationMetadata();        
        #endregion
        #region "core" variables

        /// <summary>
        /// Appended to by the AddTranslationException overloads and by ReadXml; nothing here
        /// removes entries.
        /// </summary>
        private readonly List<EstimateTranslationException> _translationExceptions = new List<EstimateTranslationException>();
        /// <summary>
        /// _lineItemDictionary and _lineItems always hold the same items. The dictionary, keyed by
        /// LineNumber, serves lookups and duplicate detection. The list keeps the order used by
        /// LineItems and WriteXml and is the only one SortLineItems reorders.
        /// </summary>
        private readonly Dictionary<int, EstimateLineItem> _lineItemDictionary = new Dictionary<int, EstimateLineItem>();        
        private readonly List<EstimateLineItem> _lineItems = new List<EstimateLineItem>();
        
        private string _trackingKey;        
        private DateTime? _createdDateTime;
        private DateTime _fileSetModifiedDateTime;        
        /// <summary>
        /// _isSupplement, like PreviousNetAmount and SystemNotes further down, is neither written
        /// nor read by this class's XML methods, so it does not survive a WriteXml/ReadXml round
        /// trip.
        /// </summary>
        private bool _isSupplement;
        private string _countryCode;
        private string _partnerDefinedMessage;
        private string _referralSourceType;
        private string _referralSourceName;
        private long? _uploadPackageID;   

        #endregion

        #region Xml element level properties

        /// <remark/>
        public string TrackingKey
        {
            get { return _trackingKey; }
            set
            {
                 // Unlike most string properties here, this setter asserts non-null, and
                 // readHeaderXml assigns through it, so the tracking_key value read from XML is
                 // checked as well.
                 Asserter.AssertIsNotNull("TrackingKey", value);                 
                _trackingKey = value;
            }
        }

        /// <summary>
        /// The four total amounts and TotalCustomerResponsibilityAmount are non-nullable decimals,
        /// read and written as required elements near the end of the header; a new Estimate holds 0
        /// for each until set or read.
        /// </summary>
        private decimal _totalGrossAmount;

        /// <remark/>
        public decimal TotalGrossAmount
        {
            get { return _totalGrossAmount; }
            set { _totalGrossAmount = value; }
        }

        private decimal _totalNetAmount;

        /// <remark/>
        public decimal TotalNetAmount
        {
            get { return _totalNetAmount; }
            set { _totalNetAmount = value; }
        }

        private decimal _totalTaxAmount;

        /// <remark/>
        public decimal TotalTaxAmount
        {
            get { return _totalTaxAmount; }
            set { _totalTaxAmount = value; }
        }

        private decimal _totalTaxableAmount;

        /// <remark/>
        public decimal TotalTaxableAmount
        {
            get { return _totalTaxableAmount; }
            set { _totalTaxableAmount = value; }
        }

        // Arrays are for outbound only
        public EstimateTranslationException[] EstimateTranslationExceptions
        {
            // ToArray builds a new array on every get, so assigning into the returned array does
            // not alter the internal list, though its elements are the same objects; add entries
            // through AddTranslationException.
            get { return _translationExceptions.ToArray(); }
        }

        public EstimateLineItem[] LineItems
        {
            // Returns items in _lineItems order, which is insertion order unless SortLineItems has
            // been called; each get builds a new array.
            get { return _lineItems.ToArray(); }
        }

        public int LastLineNumber
        {
            get { return _lineItemDictionary.Keys.Max(); }
        }

        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        public string PartnerDefinedMessage
        {
            get { return _partnerDefinedMessage; }
            set { _partnerDefinedMessage = value; }
        }

        public string ReferralSourceType
        {
            get { return _referralSourceType; }
            set { _referralSourceType = value; }
        }

        public string ReferralSourceName
        {
            get { return _referralSourceName; }
            set { _referralSourceName = value; }
        }

        public long? UploadPackageID
        {
            get { return _uploadPackageID; }
            set { _uploadPackageID = value; }
        }

        /// <summary>
        /// Nullable and written with the optional helper under created_datetime, whereas
        /// FileSetModifiedDateTime is a plain DateTime that holds DateTime.MinValue until set and
        /// goes to the required helper.
        /// </summary>
        public DateTime? CreateDateTime
        {
            get { return _createdDateTime; }
            set { _createdDateTime = value; }
        }

        public DateTime FileSetModifiedDateTime
        {
            get { return _fileSetModifiedDateTime; }
            set { _fileSetModifiedDateTime = value; }
        }

        public bool IsSupplement
        {
            get { return _isSupplement; }
            set { _isSupplement = value; }
        }

        private bool _isTotalLoss;
        
        public bool IsTotalLoss
        {
            get { return _isTotalLoss; }
            set { _isTotalLoss = value; }
        }

        private bool _isTieredTax;

        public bool IsTieredTax
        {
            get { return _isTieredTax; }
            set { _isTieredTax = value; }
        }

        /// <summary>
        /// The bottom-line discount and adjustment values are nullable and use the optional element
        /// helpers, while the two applies-to flags below are plain bools handled as required
        /// elements.
        /// </summary>
        private decimal? _bottomDiscountRate;

        public decimal? BottomlineDiscountRate
        {
            get { return _bottomDiscountRate; }
            set { _bottomDiscountRate = value; }
        }
        
        private decimal? _bottomDiscountAmount;
        
        public decimal? BottomlineDiscountAmount
        {
            get { return _bottomDiscountAmount; }
            set { _bottomDiscountAmount = value; }
        }

        private decimal? _taxableBottomDiscountAmount;
        
        public decimal? TaxableBottomlineDiscountAmount
        {
            get { return _taxableBottomDiscountAmount; }
            set { _taxableBottomDiscountAmount = value; }
        }

        private decimal? _nonTaxableBottomDiscountAmount;
        
        public decimal? NonTaxableBottomlineDiscountAmount
        {
            get { return _nonTaxableBottomDiscountAmount; }
            set { _nonTaxableBottomDiscountAmount = value; }
        }

        private decimal? _bottomlineSalesAdjustmentAmount;
        
        public decimal? BottomlineSalesAdjustmentAmount
        {
            get { return _bottomlineSalesAdjustmentAmount; }
            set { _bottomlineSalesAdjustmentAmount = value; }
        }

        private decimal? _bottomlineTaxAdjustmentAmount;
        
        public decimal? BottomlineTaxAdjustmentAmount
        {
            get { return _bottomlineTaxAdjustmentAmount; }
            set { _bottomlineTaxAdjustmentAmount = value; }
        }

        private bool _isBottomDiscountApplicableToTax;

        public bool IsBottomlineDiscountApplicableToTax
        {
            get { return _isBottomDiscountApplicableToTax; }
            set { _isBottomDiscountApplicableToTax = value; }
        }

        private bool _isBottomDiscountApplicableToDiscount;

        public bool IsBottomlineDiscountApplicableToDiscount
        {
            get { return _isBottomDiscountApplicableToDiscount; }
            set { _isBottomDiscountApplicableToDiscount = value; }
        }

        private decimal _totalCustomerResponsibilityAmount;
        
        public decimal TotalCustomerResponsibilityAmount
        {
            get { return _totalCustomerResponsibilityAmount; }
            set { _totalCustomerResponsibilityAmount = value; }
        }

        private decimal? _previousNetAmount;
        /// <summary>
        /// Not part of the XML form written or read by this class.
        /// </summary>
        public decimal? PreviousNetAmount
        {
            get { return _previousNetAmount; }
            set { _previousNetAmount = value; }
        }

        private string _notes;

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        private string _systemNotes;

        /// <summary>
        /// Kept apart from Notes: only Notes is written as estimate_notes, and SystemNotes is not
        /// serialized here.
        /// </summary>
        public string SystemNotes
        {
            get { return _systemNotes; }
            set { _systemNotes = value; }
        }

        private string _emsVersion;

        public string EmsVersion
        {
            get { return _emsVersion; }
            set { _emsVersion = value; }
        }

        private string _profileName;

        public string ProfileName
        {
            get { return _profileName; }
            set { _profileName = value; }
        }

        #endregion

        #region Collections

        /// <summary>
        /// One summary per AdditionalCostType. ReadXml uses each summary's own Type as the key, and
        /// Dictionary.Add throws ArgumentException on a second summary with the same type. The
        /// charge, labor, material and part tables below follow the same pattern.
        /// </summary>
        public readonly Dictionary<AdditionalCostType, AdditionalCostSummary> AdditionalCostSummaries = new Dictionary<AdditionalCostType, AdditionalCostSummary>();

        public readonly Dictionary<ChargeType, ChargeSummary> ChargeSummaries = new Dictionary<ChargeType, ChargeSummary>();

        public readonly Dictionary<LaborType, LaborSummary> LaborSummaries = new Dictionary<LaborType, LaborSummary>();

        public readonly Dictionary<MaterialType, MaterialSummary> MaterialSummaries = new Dictionary<MaterialType, MaterialSummary>();

        public readonly Dictionary<PartType, PartSummary> PartSummaries = new Dictionary<PartType, PartSummary>();

        /// <summary>
        /// ReadXml keys each entry by both its Type and its SupplementNumber string, rather than by
        /// type alone as in the tables above.
        /// </summary>
        public readonly DualKeyDictionary<LaborType, string, LaborSupplementSummary> LaborSupplementSummaries = new DualKeyDictionary<LaborType, string, LaborSupplementSummary>();

        #endregion

        #region Translation stuff
        public void AddTranslationException(EstimateTranslationException translationException)
        {
            // The null assertion runs before the list is touched.
            Asserter.AssertIsNotNull("TranslationException", translationException);

            _translationExceptions.Add(translationException);
        }

        public void AddTranslationException(TranslationExceptionSeverity severity, string formatString, object argument)
        {
            var exception = new EstimateTranslationException(severity, String.Format(formatString, argument));

            _translationExceptions.Add(exception);
        }

        public void AddTranslationException(TranslationExceptionSeverity severity, string formatString, params object[] args)
        {
            // Same as above for any number of arguments; {0}, {1} and so on refer to args by
            // position.
            var exception = new EstimateTranslationException(severity, String.Format(formatString, args));

            _translationExceptions.Add(exception);
        }
        #endregion

        #region Line item stuff

        public EstimateLineItem GetByLineNumber(int lineNumber)
        {
            // Looks up by line number, not list position; the dictionary indexer throws
            // KeyNotFoundException for a number never added, so call LineNumberExists first when
            // unsure.
            return _lineItemDictionary[lineNumber];
        }

        public void AddLineItem(EstimateLineItem lineItem)
        {
            Asserter.AssertIsNotNull("EstimateLineItem", lineItem);

            // Line numbers must be unique across the estimate. Should a duplicate get past this
            // assertion, Dictionary.Add throws ArgumentException before the list add, so the two
            // collections still hold the same items.
            Asserter.Assert("EstimateLineItem", !_lineItemDictionary.ContainsKey(lineItem.LineNumber), lineItem.LineNumber, "Attempting to Insert Duplicate Estimate Line Item");

            _lineItemDictionary.Add(lineItem.LineNumber, lineItem);
            _lineItems.Add(lineItem);
        }

        public bool LineNumberExists(short lineNumber)
        {
            // The short argument widens to the int dictionary key; unlike GetByLineNumber, this
            // never throws for a missing number.
            return _lineItemDictionary.ContainsKey(lineNumber);
        }

        public void SortLineItems()
        {
            // Uses the items' default comparison, which EstimateLineItem must supply, or List.Sort
            // throws InvalidOperationException. Only _lineItems is reordered, so lookups by number
            // are unaffected while LineItems and WriteXml follow the new order.
            _lineItems.Sort();
        }

        public void SortLineItems(Comparison<EstimateLineItem> comparison)
        {
            // Orders the list with a caller-supplied comparison; for example, (a, b) =>
            // a.LineNumber.CompareTo(b.LineNumber) gives ascending line numbers. The dictionary is
            // left as it was.
            _lineItems.Sort(comparison);
        }
        
        #endregion

        #region IVisitable Functions

        public void Accept(IVisitor visitor)
        {
            // A visitor that has already finished is not handed this estimate. Only the estimate
            // itself is visited; the visitor is not passed on to line items or sub-objects here.
            if (!visitor.IsDone)
                visitor.Visit(this);
        }

        #endregion

        #region Xml Read/Write
        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            // Static form of XmlTagRoot, so callers can get the root name without an instance;
            // both return the same constant.
            get { return tagRoot; }
        }

        /// <summary>
        /// Gets the Xml Root Tag.
        /// </summary>
        /// <value>The Xml Root Tag.</value>
        public override string XmlTagRoot
        {
            get { return tagRoot; }
        }

        /// <summary>
        /// Reads the Xml based on this object's state.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The depth of the node the reader is on at entry. Each list block below treats
            // anything deeper as a child of the current list and stops when the reader climbs back
            // to this depth.
            int currentDepth = xmlReader.Depth;

            // Header elements come first and must appear in exactly the order writeHeaderXml
            // writes them.
            readHeaderXml(xmlReader);
            
            // Each list block takes the same steps. This Read moves from the list's start tag to
            // its first child. For an empty list, such as the self-closing element XmlWriter
            // produces when WriteXml has no items, it lands on the next sibling at the same depth
            // instead, so the depth test skips the loop and the reader already sits on the next
            // list.
            xmlReader.Read();
            if (xmlReader.Depth > currentDepth)
            {
                // Each child's ReadXml must leave the reader past its own element, or the depth
                // never drops and this loop does not end; it exits on the list's end tag, which
                // sits at currentDepth.
                while (xmlReader.Depth > currentDepth)
                {
                    EstimateTranslationException translationException = new EstimateTranslationException();
                    translationException.ReadXml(xmlReader);
                    _translationExceptions.Add(translationException);
                }
                // Steps past the list's end tag onto the next list's start tag, which is where the
                // empty case already stands.
                xmlReader.Read();
            }

            // Enters estimateitemlist in the same way as above.
            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    EstimateLineItem estimateLineItem = new EstimateLineItem();
                    estimateLineItem.ReadXml(xmlReader);
                    // Going through AddLineItem keeps the dictionary and list in step and applies
                    // the duplicate line number check to read data too. Nothing is cleared first,
                    // so reading into an Estimate that already has line items adds to them.
                    AddLineItem(estimateLineItem);
                }
                xmlReader.Read();
            }

            // These four tax lists may be present in the input but are not loaded. WriteXml never
            // writes them, so its own output goes straight from the item list to the additional
            // cost list.
            XmlUtility.SkipOptionalNode(xmlReader, tagAdditionalCostTaxList);
            XmlUtility.SkipOptionalNode(xmlReader, tagLaborTaxList);
            XmlUtility.SkipOptionalNode(xmlReader, tagMaterialTaxList);
            XmlUtility.SkipOptionalNode(xmlReader, tagPartTaxList);

            // Enters additionalcostlist; the remaining blocks repeat the pattern for charges,
            // labor, materials, parts and labor supplements, in the order WriteXml writes them.
            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    AdditionalCostSummary additionalCostSummary = new AdditionalCostSummary();
                    additionalCostSummary.ReadXml(xmlReader);
                    // Dictionary.Add throws ArgumentException if two summaries in the list share a
                    // Type.
                    AdditionalCostSummaries.Add(additionalCostSummary.Type, additionalCostSummary);
                }
                xmlReader.Read();
            }

            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    ChargeSummary chargeSummary = new ChargeSummary();
                    chargeSummary.ReadXml(xmlReader);
                    ChargeSummaries.Add(chargeSummary.Type, chargeSummary);
                }
                xmlReader.Read();
            }

            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    LaborSummary laborSummary = new LaborSummary();
                    laborSummary.ReadXml(xmlReader);
                    LaborSummaries.Add(laborSummary.Type, laborSummary);
                }
                xmlReader.Read();
            }

            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    MaterialSummary materialSummary = new MaterialSummary();
                    materialSummary.ReadXml(xmlReader);
                    MaterialSummaries.Add(materialSummary.Type, materialSummary);
                }
                xmlReader.Read();
            }

            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    PartSummary partSummary = new PartSummary();
                    partSummary.ReadXml(xmlReader);
                    PartSummaries.Add(partSummary.Type, partSummary);
                }
                xmlReader.Read();
            }

            xmlReader.Read();

            if (xmlReader.Depth > currentDepth)
            {
                while (xmlReader.Depth > currentDepth)
                {
                    LaborSupplementSummary laborSupplementSummary = new LaborSupplementSummary();
                    laborSupplementSummary.ReadXml(xmlReader);
                    // Keyed by both Type and SupplementNumber, unlike the single-key tables filled
                    // above.
                    LaborSupplementSummaries.Add(laborSupplementSummary.Type, laborSupplementSummary.SupplementNumber, laborSupplementSummary);
                }
                xmlReader.Read();
            }
        }

        /// <summary>
        /// Writes the Xml based on this object's state.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
		{
			// Emits only the content of the estimate, without the root element itself. The header
			// comes first, then seven list wrappers, each written even when it has no items, which
			// is what ReadXml's fixed sequence of Read calls expects.
			writeHeaderXml(xmlWriter);

			xmlWriter.WriteStartElement(tagTranslationExceptionList);
			for (int i = 0; i < _translationExceptions.Count; i++)
			{
				_translationExceptions[i].WriteXml(xmlWriter);
			}            
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagEstimateItemList);
			// Line items are written in list order, which SortLineItems may have changed, so the
			// output is not necessarily sorted by line number.
			for (int i = 0; i < LineItems.Length; i++)
			{
				LineItems[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagAdditionalCostList);
			// Summaries are written in dictionary enumeration order; when read back, only each
			// summary's own Type field decides its key.
			foreach (KeyValuePair<AdditionalCostType, AdditionalCostSummary> additionalCostSummary in AdditionalCostSummaries)
			{
				additionalCostSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagChargeList);
			foreach (KeyValuePair<ChargeType, ChargeSummary> chargeSummary in ChargeSummaries)
			{
				chargeSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagLaborList);
			foreach (KeyValuePair<LaborType, LaborSummary> laborSummary in LaborSummaries)
			{
				laborSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagMaterialList);
			foreach (KeyValuePair<MaterialType, MaterialSummary> materialSummary in MaterialSummaries)
			{
				materialSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagPartList);
			foreach (KeyValuePair<PartType, PartSummary> partSummary in PartSummaries)
			{
				partSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(tagLaborSupplementList);
			// Only each entry's Value is written; ReadXml rebuilds both keys from the summary's
			// Type and SupplementNumber.
			foreach (DualKeyValuePair<LaborType, string, LaborSupplementSummary> laborSupplementSummary in LaborSupplementSummaries)
			{
				laborSupplementSummary.Value.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();
		}

		private void writeHeaderXml(XmlWriter xmlWriter)
		{
			// Each element here has a counterpart at the same position in readHeaderXml, with the
			// same tag and the same Optional or Required kind. Inserting, removing or reordering
			// one without the other breaks reading. Sub-objects write separate fragments at
			// different positions; RepairFacility, for example, appears here, again after
			// Estimator, and near the end.
			XmlUtility.WriteOptionalElement(xmlWriter, tagEstimateId, _estimateID);
			XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityId, _repairFacilityID);
			RepairFacility.WriteActualRepairCompletionDateTimeXml(xmlWriter);
			XmlUtility.WriteOptionalElement(xmlWriter, tagBottomlineDiscountAmount, BottomlineDiscountAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagTaxableBottomlineDiscountAmount, TaxableBottomlineDiscountAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagNonTaxableBottomlineDiscountAmount, NonTaxableBottomlineDiscountAmount);

			// The applies-to flags are plain bools, so they always hold a value and use the
			// required helper, unlike the nullable discount values around them.
			XmlUtility.WriteRequiredElement(xmlWriter, tagBottomlineDiscountAppliesToDiscount, IsBottomlineDiscountApplicableToDiscount);
			XmlUtility.WriteRequiredElement(xmlWriter, tagBottomlineDiscountAppliesToTax, IsBottomlineDiscountApplicableToTax);

			XmlUtility.WriteOptionalElement(xmlWriter, tagBottomlineDiscountRate, BottomlineDiscountRate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagBottomlineSalesAdjustmentAmount, BottomlineSalesAdjustmentAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagBottomlineTaxAdjustmentAmount, BottomlineTaxAdjustmentAmount);
			
			// Passed to the required helper; the setter keeps null out of the property, but a new
			// Estimate's key stays null until it is set or read.
			XmlUtility.WriteRequiredElement(xmlWriter, tagTrackingKey, TrackingKey);
			
			Claim.WriteClaimXml(xmlWriter);
			Claimant.WriteXml(xmlWriter);

			XmlUtility.WriteOptionalElement(xmlWriter, tagCountryCode, _countryCode);

			// Tax writes five separate fragments across the header: country, municipal, state,
			// general and user-defined, each at its fixed slot.
			Tax.WriteCountryTaxXml(xmlWriter);
			// Vehicle likewise contributes seven fragments spread through the header, from the
			// damage memo here to the vehicle element that closes it.
			Vehicle.WriteDamageMemo(xmlWriter);
			Insurance.WriteDeductibleXml(xmlWriter);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEmsVersion, _emsVersion);
			EstimatingSoftware.WriteEstimatingSoftwareXml(xmlWriter);
			XmlUtility.WriteOptionalElement(xmlWriter, tagEstimateNotes, _notes);
			EstimatingSoftware.WriteEstimatingPlatformXml(xmlWriter);
			Estimator.WriteXml(xmlWriter);
			RepairFacility.WriteInHouseEstimatorNameXml(xmlWriter);
			Inspection.WriteXml(xmlWriter);

			Insurance.WriteInsuranceXml(xmlWriter);
			Insured.WriteXml(xmlWriter);
			
			XmlUtility.WriteOptionalElement(xmlWriter, tagCreatedDateTime, _createdDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, tagFileSetModifiedDateTime, _fileSetModifiedDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, tagIsTotalLoss, _isTotalLoss);
			XmlUtility.WriteRequiredElement(xmlWriter, tagIsTieredTax, _isTieredTax);
			Claim.WriteLossXml(xmlWriter);
			Tax.WriteMunicipalTaxXml(xmlWriter);

			Owner.WriteXml(xmlWriter);

			XmlUtility.WriteOptionalElement(xmlWriter, tagPartnerDefinedMessage, _partnerDefinedMessage);

			Vehicle.WritePrimaryPointOfImpactXml(xmlWriter);
			XmlUtility.WriteOptionalElement(xmlWriter, tagProfileName, _profileName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagReferralSourceName, _referralSourceName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagReferralSourceType, _referralSourceType);

			RepairFacility.WriteRepairFacilityXml(xmlWriter);
			Vehicle.WriteSecondaryPointsOfImpactXml(xmlWriter);
			Tax.WriteStateTaxXml(xmlWriter);
			RepairFacility.WriteTargetRepairCompletionXml(xmlWriter);
			Tax.WriteTaxXml(xmlWriter);
			TranslationMetadata.WriteXml(xmlWriter);

			// The totals are written as stored; nothing here recomputes them from the line items
			// or summaries.
			XmlUtility.WriteRequiredElement(xmlWriter, tagTotalCustomerResponsibilityAmount, _totalCustomerResponsibilityAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, tagTotalGrossAmount, _totalGrossAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, tagTotalNetAmount, _totalNetAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, tagTotalTaxAmount, _totalTaxAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, tagTotalTaxableAmount, _totalTaxableAmount);
			XmlUtility.WriteOptionalElement(xmlWriter, tagUploadedByUserId, _uploadedByUserID);
			XmlUtility.WriteOptionalElement(xmlWriter, tagUploadPackageID, _uploadPackageID);
			Tax.WriteUserDefinedTaxXml(xmlWriter);
			Vehicle.WriteBodyStyleXml(xmlWriter);

			RepairFacility.WriteVehicleBroughtToRepairFacilityXml(xmlWriter);
			Vehicle.WriteColorConditionDatabaseCodeXml(xmlWriter);
			RepairFacility.WriteVehicleDeliveredToCustomerXml(xmlWriter);
			Vehicle.WriteEngineXml(xmlWriter);
			Vehicle.WriteVehicleXml(xmlWriter);
		}
        
        private void readHeaderXml(XmlReader xmlReader)
        {
            // Assigns the field directly, so the ID setter's null assertion does not apply to the
            // value read here; the same holds for _uploadedByUserID below.
            _estimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateId);
            _repairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagRepairFacilityId);
            RepairFacility.ReadActualRepairCompletionDateTimeXml(xmlReader);
            // Some values are set through properties and others through fields. The difference
            // only matters for ID, UploadedByUserID and TrackingKey, whose setters are the only
            // ones that do more than assign.
            BottomlineDiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagBottomlineDiscountAmount);
            TaxableBottomlineDiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagTaxableBottomlineDiscountAmount);
            NonTaxableBottomlineDiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagNonTaxableBottomlineDiscountAmount);
            IsBottomlineDiscountApplicableToDiscount = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagBottomlineDiscountAppliesToDiscount);
            IsBottomlineDiscountApplicableToTax = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagBottomlineDiscountAppliesToTax);
            BottomlineDiscountRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagBottomlineDiscountRate);
            BottomlineSalesAdjustmentAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagBottomlineSalesAdjustmentAmount);
            BottomlineTaxAdjustmentAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagBottomlineTaxAdjustmentAmount);
            // Goes through the property, so the required value read here passes the setter's null
            // assertion.
            TrackingKey = XmlUtility.ReadRequiredElement(xmlReader, tagTrackingKey);
            Claim.ReadClaimXml(xmlReader);
            Claimant.ReadXml(xmlReader);
            _countryCode = XmlUtility.ReadOptionalElement(xmlReader, tagCountryCode);
            Tax.ReadCountryTaxXml(xmlReader);
            Vehicle.ReadDamageMemo(xmlReader);
            Insurance.ReadDeductibleXml(xmlReader);
            _emsVersion = XmlUtility.ReadOptionalElement(xmlReader, tagEmsVersion);
            EstimatingSoftware.ReadEstimatingSoftwareXml(xmlReader);
            _notes = XmlUtility.ReadOptionalElement(xmlReader, tagEstimateNotes);
            EstimatingSoftware.ReadEstimatingPlatformXml(xmlReader);
            Estimator.ReadXml(xmlReader);
            RepairFacility.ReadInHouseEstimatorNameXml(xmlReader);
            Inspection.ReadXml(xmlReader);
            Insurance.ReadInsuranceXml(xmlReader);
            Insured.ReadXml(xmlReader);
            _createdDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagCreatedDateTime);
            _fileSetModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, tagFileSetModifiedDateTime);
            _isTotalLoss = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIsTotalLoss);
            _isTieredTax = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIsTieredTax);
            Claim.ReadLossXml(xmlReader);
            Tax.ReadMunicipalTaxXml(xmlReader);
            Owner.ReadXml(xmlReader);
            PartnerDefinedMessage = XmlUtility.ReadOptionalElement(xmlReader, tagPartnerDefinedMessage);
            Vehicle.ReadPrimaryPointOfImpactXml(xmlReader);
            ProfileName = XmlUtility.ReadOptionalElement(xmlReader, tagProfileName);
            _referralSourceName = XmlUtility.ReadOptionalElement(xmlReader, tagReferralSourceName);
            _referralSourceType = XmlUtility.ReadOptionalElement(xmlReader, tagReferralSourceType);
            RepairFacility.ReadRepairFacilityXml(xmlReader);
            Vehicle.ReadSecondaryPointsOfImpactXml(xmlReader);
            Tax.ReadStateTaxXml(xmlReader);
            RepairFacility.ReadTargetRepairCompletionXml(xmlReader);
            Tax.ReadTaxXml(xmlReader);
            TranslationMetadata.ReadXml(xmlReader);
            // The required totals follow TranslationMetadata, matching their place in
            // writeHeaderXml.
            _totalCustomerResponsibilityAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalCustomerResponsibilityAmount);
            _totalGrossAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalGrossAmount);
            _totalNetAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalNetAmount);
            _totalTaxAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalTaxAmount);
            _totalTaxableAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTotalTaxableAmount);
            _uploadedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagUploadedByUserId);
            _uploadPackageID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagUploadPackageID);
            Tax.ReadUserDefinedTaxXml(xmlReader);
            Vehicle.ReadBodyStyleXml(xmlReader);
            RepairFacility.ReadVehicleBroughtToRepairFacilityXml(xmlReader);
            Vehicle.ReadColorConditionDatabaseCodeXml(xmlReader);
            RepairFacility.ReadVehicleDeliveredToCustomerXml(xmlReader);
            Vehicle.ReadEngineXml(xmlReader);
            // The header ends with the vehicle fragment; ReadXml then expects the translation
            // exception list.
            Vehicle.ReadVehicleXml(xmlReader);
        }
		#endregion
	}
}
