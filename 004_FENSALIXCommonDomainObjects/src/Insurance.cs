using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents insurance related data.
    /// </summary>
    public class Insurance : XmlVersionConvertableBase
    {
        #region Fields

        /// <summary>Contact contact.</summary>
        public readonly ContactPhones ClaimOfficePhoneNumbers = new ContactPhones();

        /// <summary>The list of contacts associated with the Insurance Claim.</summary>
        public readonly List<InsuranceContact> Contacts = new List<InsuranceContact>();

        /// <summary>Insurance loss.</summary>
        public readonly InsuranceLoss Loss = new InsuranceLoss();

        private List<InsuranceStatement> _statements = new List<InsuranceStatement>();

        private string _claimOfficeName;

        private decimal? _deductibleAmount;

        private decimal? _deductiblePercent;

        private decimal? _deductibleCreditAmount;

        private decimal? _insurerPrepaidAmount;

        public readonly ContactAddress ClaimOfficeAddress = new ContactAddress(ContactAddressType.Street);

        private string _uniqueClaimNumber;
        #endregion

        /// <summary>
        /// These defaults match the fallbacks ReadXml uses when the claim type, assignment type or
        /// workfile origin elements are absent, so a new instance and one read from XML without
        /// those elements agree.
        /// </summary>
        public Insurance()
        {
            DeductibleType = InsuranceDeductibleType.Amount;
            ClaimTypeID = 1;
            AssignmentType = AssignmentType.None;
            WorkfileOrigin = WorkfileOrigin.Internal;
        }

        #region Properties

        /// <summary>Gets or sets the carrier name.</summary>
        /// <value>The carrier name.</value>
        public string CarrierName
        {
            // This goes through InsuredContact, which adds a VehicleOwner contact to Contacts when
            // none exists, so even setting a carrier name can grow the contact list.
            get { return InsuredContact.CarrierName; }
            set { InsuredContact.CarrierName = value; }
        }

        /// <summary>Gets the agent name.</summary>
        /// <value>The agent name.</value>
        public string AgentName
        {
            // Reading this can also add a VehicleOwner contact to Contacts, because InsuredContact
            // creates one when neither an Insured nor a VehicleOwner contact is present.
            get { return this.InsuredContact.Policy.AgentName; }
        }

        /// <summary>Gets or sets the carrier code.</summary>
        /// <value>The carrier code.</value>
        public string CarrierCode
        {
            get { return InsuredContact.CarrierCode; }
            set { InsuredContact.CarrierCode = value; }
        }

        /// <summary>Gets or sets the claim office name.</summary>
        /// <value>The claim office name.</value>
        public string ClaimOffice
        {
            get { return _claimOfficeName; }
            set
            {
                // The value is trimmed before the length check, so surrounding spaces do not count
                // toward the 100 character limit.
                string newValue = StringUtility.GetTrimmedString(value);
                // The allowed length is 0 to 100 characters after trimming; a longer value fails
                // the assertion and the field is left unchanged.
                Asserter.AssertIsValidString("ClaimOffice", newValue, 0, 100, true);
                _claimOfficeName = newValue;
            }
        }

        /// <summary>Gets or sets the claim office code.</summary>
        /// <value>The claim office code.</value>
        public string ClaimOfficeCode { get; set; }

        /// <summary>Gets or sets the deductible amount.</summary>
        /// <value>The deductible amount.</value>
        public decimal? DeductibleAmount
        {
            get
            {
                return _deductibleAmount;
            }
            set
            {
                // Null is stored as is; only a value gets rounded.
                _deductibleAmount = value;
                if (value.HasValue)
                {
                    // This rounds to cents, with halves going away from zero: 12.345 becomes 12.35
                    // and -12.345 becomes -12.35.
                    _deductibleAmount = decimal.Round(value.Value * 1.00M, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>Gets or sets the deductible percent.</summary>
        /// <value>The deductible percent.</value>
        public decimal? DeductiblePercent
        {
            get
            {
                return _deductiblePercent;
            }
            set
            {
                _deductiblePercent = value;
                if (value.HasValue)
                {
                    // This keeps four decimal places, with halves going away from zero: 0.12345
                    // becomes 0.1235. ReadXml relies on this rounding happening before it rescales
                    // values above 1.
                    _deductiblePercent = decimal.Round(value.Value * 1.0000M, 4, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>Gets or sets the deductible credit amount.</summary>
        /// <value>The deductible credit amount.</value>
        public decimal? DeductibleCreditAmount
        {
            get
            {
                return _deductibleCreditAmount;
            }
            set
            {
                _deductibleCreditAmount = value;
                if (value.HasValue)
                {
                    // This rounds to cents like DeductibleAmount: 7.005 becomes 7.01.
                    _deductibleCreditAmount = decimal.Round(value.Value * 1.00M, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>Gets or sets the insurer prepaid amount.</summary>
        /// <value>The insurer prepaid amount.</value>
        public decimal? InsurerPrepaidAmount
        {
            get { return _insurerPrepaidAmount; }
            set
            {
                _insurerPrepaidAmount = value;
                if (value.HasValue)
                {
                    // This rounds to cents like the other amounts: 99.995 becomes 100.00.
                    _insurerPrepaidAmount = decimal.Round(value.Value * 1.00M, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>Gets the deductible amount after credit is applied.</summary>
        /// <value>The deductible amount after credit.</value>
        public decimal DeductibleAmountAfterCredit
        {
            get
            {
                // Without a deductible amount the result is 0, even when a credit is set.
                if (_deductibleAmount.HasValue)
                {
                    // A missing credit counts as 0. Nothing caps the result, so a credit larger
                    // than the deductible gives a negative value: 500.00 - 600.00 = -100.00.
                    return _deductibleAmount.Value - _deductibleCreditAmount.GetValueOrDefault();                    
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>Gets or sets the claim number.</summary>
        /// <value>The claim number.</value>
        public string ClaimNumber { get; set; }

        /// <summary>Gets or sets the type of the deductible.</summary>
        /// <value>The type of the deductible.</value>
        public InsuranceDeductibleType DeductibleType { get; set; }

        /// <summary>Gets or sets a value indicating whether [claim office was empty in an assignment].</summary>
        /// <value>
        ///     <c>true</c> if [claim office was empty in an assignment]; otherwise, <c>false</c>.
        /// </value>
        public bool ClaimOfficeWasEmptyInAssignment { get; set; }

        /// <summary>Gets or sets a value indicating whether [claim number was empty in an assignment].</summary>
        /// <value>
        ///     <c>true</c> if [claim number was empty in an assignment]; otherwise, <c>false</c>.
        /// </value>
        public bool ClaimNumberWasEmptyInAssignment { get; set; }

        /// <summary>
        ///     Gets or sets the type of the payer.  When the payer is not specified (zero or none) and a repair
        /// bill was never reported, it is considered a INS Pay workfile.  When the payer is the insurance company
        /// it is considered a INS Pay workfile when a repair bill is reported and NO deductible amount was proposed.
        /// Otherwise it is considered a Cust Pay workfile.  There may be other rules that still need to be resolved.
        /// </summary>
        /// <value>The type of the payer.</value>
        /// <remarks>
        /// <para>Should be null for APD because it does not make any difference since there are <b>
        ///     no payments</b>
        ///     on the
        /// summary screen.</para>
        /// <para>There is a data change required for FENSALIX Exchange.  It now requires the <b>
        ///     Payer</b>
        ///     element of the original ESTIMATE REQUEST message to always have a value. Otherwise the message is
        /// rejected.   The data and validation change is represented in the 9.2 FENSALIX Productivity data type
        /// converter.</para>
        /// </remarks>
        public RepairOrderPayerType? Payer { get; set; }

        /// <summary>Gets or sets the appraiser.</summary>
        /// <value>The appraiser.</value>
        public string Appraiser { get; set; }

        /// <summary>Gets or sets the estimator instructions.</summary>
        /// <value>The estimator instructions.</value>
        public string EstimatorInstructions { get; set; }

        /// <summary>Gets or sets the date that the assignment was provided.</summary>
        /// <value>The assigned date.</value>
        public DateTime? AssignedDate { get; set; }

        /// <summary>Gets or sets the log number.</summary>
        /// <value>The log number.</value>
        public string LogNumber { get; set; }

        /// <summary>
        ///     Gets or sets the insurance statements.  An insurance statement is information about a received insurance
        /// message.
        /// </summary>
        /// <value>The statements.</value>
        /// <exception cref="ArgumentNullException">Thrown if the value is null.</exception>
        public List<InsuranceStatement> Statements
        {
            get { return _statements; }
            set
            {
                // The statements list must never be null, because ReadXml clears it and WriteXml
                // writes it without checking.
                Asserter.AssertIsNotNull("Statements", value);
                _statements = value;
            }
        }

        /// <summary>Gets whether the Workfile is considered an Insurance workfile or not. </summary>
        /// <remarks>Insurance workfiles could also be referred to as "B" workfiles outside FENSALIX Productivity.</remarks>
        public bool IsInsurancePay
        {
            get
            {
                // A null payer counts as not insurance pay; only an explicit InsuranceCompany
                // payer returns true.
                if ((Payer.HasValue) && (Payer == RepairOrderPayerType.InsuranceCompany))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>Gets the insured contact.</summary>
        /// <value>The contact.</value>
        public InsuranceContact InsuredContact
        {
            // "Insured" is in the V3 message.  "VehicleOwnder" was created for the INS Receipt Generate message
            // and is required for FENSALIX 3.1
            get
            {
                // An Insured contact takes precedence over a VehicleOwner contact. When there are
                // duplicates, the first match in list order is used.
                InsuranceContact insured = Contacts.Find(delegate(InsuranceContact x) { return (x.Type == ContactType.Insured); });

                if (insured != null)
                {
                    return insured;
                }

                insured = Contacts.Find(delegate(InsuranceContact x) { return (x.Type == ContactType.VehicleOwner); });

                if (insured != null)
                {
                    return insured;
                }
                else
                {
                    // Neither an Insured nor a VehicleOwner contact exists, so this getter adds
                    // one. From then on, reading the property changes Contacts and what WriteXml
                    // emits.
                    insured = new InsuranceContact();
                    insured.Type = ContactType.VehicleOwner;
                    Contacts.Add(insured);

                    return insured;
                }
            }
        }

        /// <summary>Gets or sets the claim type ID.</summary>
        /// <value>The claim type ID.</value>
        /// <remarks>See Also the added properties in the Header DTO Mapping for usage.</remarks>
        public byte ClaimTypeID { get; set; }

        /// <summary>Gets or sets the type of the assignment.</summary>
        /// <value>The type of the assignment.</value>
        public AssignmentType AssignmentType { get; set; }

        /// <summary>
        ///     Gets or sets the workfile origin.  This was previously inferred by APD.  Now it is driven by the originating
        /// IMAP reqeust.
        /// </summary>
        /// <value>The workfile origin.</value>
        public WorkfileOrigin WorkfileOrigin { get; set; }

        /// <summary>Gets or sets the replacement cost option.</summary>
        /// <value>The replacement cost option.</value>
        public bool? ReplacementCostOption { get; set; }

        /// <summary>Gets or sets the mailbox ID.</summary>
        /// <value>The mailbox ID.</value>
        public string COMailboxID { get; set; }

        /// <summary>Gets or sets the external assigned to location.</summary>
        /// <value>The external assigned to location.</value>
        public string ExternalAssignedToLocation { get; set; }

        /// <summary>Gets or sets the claim unit.</summary>
        /// <value>The claim unit.</value>
        public string ClaimUnit { get; set; }        

        /// <summary>Gets or sets the echo field.</summary>
        /// <value>The echo field.</value>
        public string EchoField { get; set; }

        /// <summary>Gets or sets the external system identifier.</summary>
        /// <value>The external system identifier.</value>
        public string ExternalSystemIdentifier { get; set; }

	    /// <summary>Gets or sets the routing company code.</summary>
	    /// <value>The routing company code.</value>
	    public string RoutingCompanyCode { get; set; }

        /// <summary>Gets or sets the adjuster code.</summary>
        /// <value>The adjuster code.</value>   
        public string AdjusterCode { get; set; }
        #endregion
        #region Methods

        /// <summary>Sets the external unique claim number.</summary>
        /// <param name="uniqueClaimNumber">The external unique claim number.</param>       
        public void SetUniqueClaimNumber(string uniqueClaimNumber)
        {
            // This value is stored as given, with no trimming and no cleaning. Null or empty makes
            // GetUniqueClaimNumber fall back to ClaimNumber.
            _uniqueClaimNumber = uniqueClaimNumber;
        }

        /// <summary>Gets the Unique claim number which is the clean version of the original ClaimNumber.
        /// If ExternalUniqueClaimNumber not already set, use the ClaimNumber Field.
        /// If still not set, return an empty string.
        /// Otherwise clean, remove any white space characters and punctuation</summary>
        /// <returns>UniqueClaimNumber</returns>       
        public string GetUniqueClaimNumber(bool compressed)
        {
            // When no external number was set, the current ClaimNumber is used; the field is left
            // unset, so WriteXml writes only an external number.
            string uniqueClaimNumber = _uniqueClaimNumber;
            if (string.IsNullOrEmpty(uniqueClaimNumber))
            {
                uniqueClaimNumber = this.ClaimNumber;
                if (string.IsNullOrEmpty(uniqueClaimNumber))
                {
                    return string.Empty;
                }
            }

            string retVal = string.Empty;
            // Compressed keeps only ASCII letters and digits: "AB-12 34/x" becomes "AB1234x".
            // Uncompressed returns the stored number unchanged. A number made only of punctuation
            // compresses to an empty string.
            if (compressed)
            {
                // Splitting on every other character drops spaces, punctuation and non-ASCII
                // letters. Any empty segments, such as those produced by consecutive separators,
                // are skipped.
                Regex r = new Regex("[^a-zA-Z0-9]", RegexOptions.Compiled);
                string[] segments = r.Split(uniqueClaimNumber);
                foreach (string s in segments)
                {
                    s.Trim();
                    if (!String.IsNullOrEmpty(s))
                    {
                        retVal += s;
                    }
                }
            }
            else
            {
                retVal = uniqueClaimNumber;
            }

            return retVal;
        }
        #endregion

        #region Version related

        private static class XmlTag
        {
            public const string Root = "insurance";
            public const string ClaimOffice = "claimOffice";
            public const string ClaimOfficeCode = "claimOfficeCode";
            public const string ClaimOfficeWasEmptyInAssignment = "claimOfficeWasEmptyInAssignment";
            public const string ClaimOfficeAddressPrefix = "claimOffice";
            public const string ClaimOfficePhoneNumbers = "claimOfficePhoneNumbers";
            public const string DeductibleType = "deductibleType";
            public const string DeductibleAmount = "deductibleAmount";
            public const string DeductiblePercent = "deductiblePercent";
            public const string DeductibleCreditAmount = "deductibleCreditAmount";
            public const string Contacts = "contacts";
            public const string ClaimNumber = "claimNumber";
            public const string ClaimNumberWasEmptyInAssignment = "claimNumberWasEmptyInAssignment";
            public const string Payer = "payer";
            public const string InsurerPrepaidAmount = "insurerPrepaidAmount";
            public const string AssignedDate = "assignedDate";
            public const string LogNumber = "logNumber";
            public const string Appraiser = "appraiser";
            public const string EstimatorInstructions = "estimatorInstructions";
            public const string Statements = "statements";
            public const string ClaimTypeID = "claimTypeID";
            public const string AssignmentType = "assignmentType";
            public const string WorkfileOrigin = "workfileOrigin";
            public const string ReplacementCostOption = "replacementCostOption";
            public const string COMailboxID = "coMailboxID";            
            public const string UniqueClaimNumber = "uniqueClaimNumber";            
            public const string ExternalAssignedToLocation = "externalAssignedToLocation";
            public const string ClaimUnit = "claimUnit";            
            public const string EchoField = "echoField";            
            public const string ExternalSystemIdentifier = "externalSystemIdentifier";            
            public const string RoutingCompanyCode = "routingCompanyCode";
            public const string AdjusterCode = "adjusterCode";
        }

        /// <summary>Gets the XML root tag.</summary>
        /// <value>The XML root tag.</value>        
        public static string XmlRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>Gets the XML tag root.</summary>
        /// <value>The XML tag root.</value>        
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>Reads the complete XML.</summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the same fixed order WriteXml writes them, because the reader
            // moves forward only. Reordering either method alone breaks round trips.
            ClaimOffice = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimOffice);
            ClaimOfficeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimOfficeCode);
            ClaimOfficeWasEmptyInAssignment = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ClaimOfficeWasEmptyInAssignment);
            // The address elements use the "claimOffice" prefix, the same prefix WriteXml passes.
            this.ClaimOfficeAddress.ReadXml(xmlReader, XmlTag.ClaimOfficeAddressPrefix, versionNumber);
            // The collection is cleared before reading so that a reused instance does not keep
            // entries from an earlier read.
            ClaimOfficePhoneNumbers.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, ClaimOfficePhoneNumbers, XmlTag.ClaimOfficePhoneNumbers);
            DeductibleType = XmlUtility.ReadRequiredElementAsEnumID<InsuranceDeductibleType>(xmlReader, XmlTag.DeductibleType);
            DeductibleAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DeductibleAmount);
            DeductiblePercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DeductiblePercent);
            // A stored percent above 1 is taken as a whole-number percent and scaled to a
            // fraction: 15 becomes 0.15. A value of exactly 1 stays 1, meaning 100%. A value such
            // as 0.8 is kept as a fraction.
            if (DeductiblePercent != null)
            {
                if (DeductiblePercent > 1.0m)
                {
                    DeductiblePercent = DeductiblePercent / 100.0m;
                }
            }

            DeductibleCreditAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DeductibleCreditAmount);
            // This clears earlier contacts so that InsuredContact only finds contacts from this
            // document.
            Contacts.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, Contacts, XmlTag.Contacts);
            ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            ClaimNumberWasEmptyInAssignment = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ClaimNumberWasEmptyInAssignment);
            Payer = XmlUtility.ReadOptionalElementAsEnumID<RepairOrderPayerType>(xmlReader, XmlTag.Payer);
            
            Appraiser = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Appraiser);
            EstimatorInstructions = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimatorInstructions);
            InsurerPrepaidAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.InsurerPrepaidAmount);
            AssignedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.AssignedDate);
            LogNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LogNumber);
            // A missing element falls back to 1. This matches the constructor default and covers
            // documents written before version 3, where WriteXml does not emit this element.
            ClaimTypeID = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.ClaimTypeID) ?? 1;
            // A missing element falls back to None. The raw byte is cast without checking that it
            // names a defined member.
            AssignmentType = (AssignmentType?)XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.AssignmentType) ?? AssignmentType.None;
            // A missing element falls back to Internal, matching the constructor.
            WorkfileOrigin = (WorkfileOrigin?)XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.WorkfileOrigin) ?? WorkfileOrigin.Internal;
            ReplacementCostOption = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ReplacementCostOption);
            COMailboxID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.COMailboxID);
            // This is read into the field directly instead of through SetUniqueClaimNumber; an
            // absent element leaves the field so that GetUniqueClaimNumber falls back to
            // ClaimNumber.
            _uniqueClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UniqueClaimNumber);
            ExternalAssignedToLocation = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalAssignedToLocation);
            ClaimUnit = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimUnit);
            EchoField = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EchoField);
            ExternalSystemIdentifier = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalSystemIdentifier);
            RoutingCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RoutingCompanyCode);
            AdjusterCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterCode);
            // Loss is read after the scalar elements and before statements, which matches the
            // write order.
            Loss.ReadFullXml(xmlReader, versionNumber);
            // The statements list is cleared before reading so a reused instance does not keep
            // statements from an earlier read.
            _statements.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, _statements, XmlTag.Statements);
        }

        /// <summary>Writes the complete XML.</summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimOffice, ClaimOffice);
            // The claim office code is written only for document version 3 or later.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ClaimOfficeCode, versionNumber, 3, ClaimOfficeCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClaimOfficeWasEmptyInAssignment, ClaimOfficeWasEmptyInAssignment);
            ClaimOfficeAddress.WriteXml(xmlWriter, XmlTag.ClaimOfficeAddressPrefix, versionNumber);
            CollectionXmlConverter.WriteFullXml(xmlWriter, ClaimOfficePhoneNumbers, XmlTag.ClaimOfficePhoneNumbers);
            // The deductible type is written as its numeric ID, which ReadXml reads back as an
            // enum ID.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DeductibleType, (int)DeductibleType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DeductibleAmount, DeductibleAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DeductiblePercent, DeductiblePercent);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DeductibleCreditAmount, DeductibleCreditAmount);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Contacts, XmlTag.Contacts);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, ClaimNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClaimNumberWasEmptyInAssignment, ClaimNumberWasEmptyInAssignment);
            // A null payer leaves this element out, and ReadXml then yields a null Payer.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Payer, (int?)Payer);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Appraiser, Appraiser);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimatorInstructions, EstimatorInstructions);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsurerPrepaidAmount, InsurerPrepaidAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedDate, AssignedDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LogNumber, LogNumber);
            // From here on, the elements are written only for document version 3 or later. ReadXml
            // then falls back to defaults or to null for them.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ClaimTypeID, versionNumber, 3, ClaimTypeID);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.AssignmentType, versionNumber, 3, (byte)AssignmentType);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.WorkfileOrigin, versionNumber, 3, (byte)WorkfileOrigin);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ReplacementCostOption, versionNumber, 3, ReplacementCostOption);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.COMailboxID, versionNumber, 3, COMailboxID);
            // This writes the raw field, which holds only an external number.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.UniqueClaimNumber, versionNumber, 3, _uniqueClaimNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ExternalAssignedToLocation, versionNumber, 3, ExternalAssignedToLocation);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ClaimUnit, versionNumber, 3, ClaimUnit);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EchoField, versionNumber, 3, EchoField);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ExternalSystemIdentifier, versionNumber, 3, ExternalSystemIdentifier);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RoutingCompanyCode, versionNumber, 3, RoutingCompanyCode);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AdjusterCode, versionNumber, 3, AdjusterCode);
            // Loss writes its own elements in sequence here, so it must stay between the scalar
            // elements and the statements to match ReadXml.
            Loss.WriteFullXml(xmlWriter, versionNumber);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _statements, XmlTag.Statements);
        }
        #endregion
    }
}
