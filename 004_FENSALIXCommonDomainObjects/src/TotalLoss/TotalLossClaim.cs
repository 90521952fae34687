/*
 * Defines a claim's user profile and the claim container, and serializes a claim to XML.
 * TotalLossUserProfile is a flat set of company, office and option settings; 22 of its properties
 * have a matching XmlIgnore'd Specified flag that decides whether the value is written and records
 * whether it was read. TotalLossClaim gathers the comparison record, a tracking id, condition,
 * refurbishment and tire data, and a repaint amount, and SerializeObject turns a claim into a
 * UTF-8 XML string. Serializing a claim walks that whole object graph, so the attribute rules on
 * the request, response, profile and equipment types all shape the output.
 */
using System;
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects.TotalLoss.Tires;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    /// <summary>
    /// Profile settings carried in each request; none are checked or derived here. For the 22
    /// Specified pairs, setting the value alone is not enough. If you set Region to 5 but leave
    /// RegionSpecified false, no Region element is written, and reading that XML back leaves Region
    /// at 0 and RegionSpecified false.
    /// </summary>
    public class TotalLossUserProfile {

        private string userIdField;

        private string companyCodeField;

        private string officeShortNameField;

        private TotalLossConditionType conditionAvailableField;

        private bool conditionAvailableFieldSpecified;

        /// <summary>
        /// An Int16, so it holds only values from -32768 to 32767.
        /// </summary>
        private System.Int16 conditionAvailableOrigField;

        private bool conditionAvailableOrigFieldSpecified;

        /// <summary>
        /// The ECA types are strings here, while OldECARatingType and OldECACategoryType below are
        /// Int32; nothing in this class converts between them.
        /// </summary>
        private string eCACategoryTypeField;

        private string eCARatingTypeField;

        private TotalLossConditionCommentsType conditionCommentsField;

        private bool conditionCommentsFieldSpecified;

        private bool inputOnNewVehiclesField;

        private bool inputOnNewVehiclesFieldSpecified;

        private bool inputOnOlderVehiclesField;

        private bool inputOnOlderVehiclesFieldSpecified;

        private bool refurbishmentAvailableField;

        private bool refurbishmentAvailableFieldSpecified;

        private bool allowInputOfSalvageInfoField;

        private bool allowInputOfSalvageInfoFieldSpecified;

        private string aSPAPoolIDField;

        private TotalLossSelection printVehicleHistoryField;

        private bool printVehicleHistoryFieldSpecified;

        private TotalLossSelection printVehicleRecallsField;

        private bool printVehicleRecallsFieldSpecified;

        private TotalLossSelection printPriceTrendsGraphField;

        private bool printPriceTrendsGraphFieldSpecified;

        private TotalLossPrePostTaxType prePostTaxOptionField;

        private bool prePostTaxOptionFieldSpecified;

        private RequirementType locatorServicePromptField;

        private bool locatorServicePromptFieldSpecified;

        private System.Int32 locatorPromptYearsField;

        private bool locatorPromptYearsFieldSpecified;

        private string superGroupCarsCodeField;

        private string superGroupTrucksCodeField;

        private System.Int32 regionField;

        private bool regionFieldSpecified;

        private bool conditionDescFlagField;

        private bool conditionDescFlagFieldSpecified;

        private TotalLossGenericConditionDescriptionType conditionGenericDescFlagField;

        private bool conditionGenericDescFlagFieldSpecified;

        private string unUsedField;

        /// <summary>
        /// This is a value type, so an unset date is DateTime.MinValue; LastUpdatedDateSpecified
        /// decides whether it is written.
        /// </summary>
        private System.DateTime lastUpdatedDateField;

        private bool lastUpdatedDateFieldSpecified;

        private bool quickComUserField;

        private bool quickComUserFieldSpecified;

        private TotalLossReturnResp returnRespField;

        private bool returnRespFieldSpecified;

        private System.Int32 oldECARatingTypeField;

        private bool oldECARatingTypeFieldSpecified;

        private System.Int32 oldECACategoryTypeField;

        private bool oldECACategoryTypeFieldSpecified;

        private TotalLossProductType productTypeField;

        private bool productTypeFieldSpecified;

        /// <summary>
        /// Unlike most settings here it has no Specified partner, so nothing but its own value
        /// decides whether it is written.
        /// </summary>
        private TotalLossCalculationTaxType _calculationTaxType;

        /// <summary>
        /// The string settings have no Specified flag; XmlSerializer leaves them out of the XML
        /// when they are null.
        /// </summary>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public string CompanyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }

        public string OfficeShortName {
            get {
                return this.officeShortNameField;
            }
            set {
                this.officeShortNameField = value;
            }
        }

        /// <summary>
        /// Paired with ConditionAvailableSpecified below. Set that flag to true as well, or this
        /// value is dropped on serialization.
        /// </summary>
        public TotalLossConditionType ConditionAvailable {
            get {
                return this.conditionAvailableField;
            }
            set {
                this.conditionAvailableField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still reads it to decide
        /// whether ConditionAvailable is written, and sets it to true when it reads a
        /// ConditionAvailable element.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool ConditionAvailableSpecified {
            get {
                return this.conditionAvailableFieldSpecified;
            }
            set {
                this.conditionAvailableFieldSpecified = value;
            }
        }

        public System.Int16 ConditionAvailableOrig {
            get {
                return this.conditionAvailableOrigField;
            }
            set {
                this.conditionAvailableOrigField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ConditionAvailableOrigSpecified {
            get {
                return this.conditionAvailableOrigFieldSpecified;
            }
            set {
                this.conditionAvailableOrigFieldSpecified = value;
            }
        }

        public string ECACategoryType {
            get {
                return this.eCACategoryTypeField;
            }
            set {
                this.eCACategoryTypeField = value;
            }
        }

        public string ECARatingType {
            get {
                return this.eCARatingTypeField;
            }
            set {
                this.eCARatingTypeField = value;
            }
        }

        public TotalLossConditionCommentsType ConditionComments {
            get {
                return this.conditionCommentsField;
            }
            set {
                this.conditionCommentsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ConditionCommentsSpecified {
            get {
                return this.conditionCommentsFieldSpecified;
            }
            set {
                this.conditionCommentsFieldSpecified = value;
            }
        }

        /// <summary>
        /// For a bool, only InputOnNewVehiclesSpecified separates false from not given: while the
        /// flag is false nothing is written, and a reader cannot tell the two apart.
        /// </summary>
        public bool InputOnNewVehicles {
            get {
                return this.inputOnNewVehiclesField;
            }
            set {
                this.inputOnNewVehiclesField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool InputOnNewVehiclesSpecified {
            get {
                return this.inputOnNewVehiclesFieldSpecified;
            }
            set {
                this.inputOnNewVehiclesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Independent of InputOnNewVehicles; both can be true at once, since nothing here links
        /// them.
        /// </summary>
        public bool InputOnOlderVehicles {
            get {
                return this.inputOnOlderVehiclesField;
            }
            set {
                this.inputOnOlderVehiclesField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool InputOnOlderVehiclesSpecified {
            get {
                return this.inputOnOlderVehiclesFieldSpecified;
            }
            set {
                this.inputOnOlderVehiclesFieldSpecified = value;
            }
        }

        /// <summary>
        /// After reading XML that lacks this element, the property is false and
        /// RefurbishmentAvailableSpecified is false too; the flag is how a missing value is
        /// detected.
        /// </summary>
        public bool RefurbishmentAvailable {
            get {
                return this.refurbishmentAvailableField;
            }
            set {
                this.refurbishmentAvailableField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool RefurbishmentAvailableSpecified {
            get {
                return this.refurbishmentAvailableFieldSpecified;
            }
            set {
                this.refurbishmentAvailableFieldSpecified = value;
            }
        }

        public bool AllowInputOfSalvageInfo {
            get {
                return this.allowInputOfSalvageInfoField;
            }
            set {
                this.allowInputOfSalvageInfoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AllowInputOfSalvageInfoSpecified {
            get {
                return this.allowInputOfSalvageInfoFieldSpecified;
            }
            set {
                this.allowInputOfSalvageInfoFieldSpecified = value;
            }
        }

        public string ASPAPoolID {
            get {
                return this.aSPAPoolIDField;
            }
            set {
                this.aSPAPoolIDField = value;
            }
        }

        /// <summary>
        /// PrintVehicleHistory, PrintVehicleRecalls and PrintPriceTrendsGraph share the
        /// TotalLossSelection type, but each has its own Specified flag, so one can be written
        /// while the others are left out.
        /// </summary>
        public TotalLossSelection PrintVehicleHistory {
            get {
                return this.printVehicleHistoryField;
            }
            set {
                this.printVehicleHistoryField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PrintVehicleHistorySpecified {
            get {
                return this.printVehicleHistoryFieldSpecified;
            }
            set {
                this.printVehicleHistoryFieldSpecified = value;
            }
        }

        public TotalLossSelection PrintVehicleRecalls {
            get {
                return this.printVehicleRecallsField;
            }
            set {
                this.printVehicleRecallsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PrintVehicleRecallsSpecified {
            get {
                return this.printVehicleRecallsFieldSpecified;
            }
            set {
                this.printVehicleRecallsFieldSpecified = value;
            }
        }

        public TotalLossSelection PrintPriceTrendsGraph {
            get {
                return this.printPriceTrendsGraphField;
            }
            set {
                this.printPriceTrendsGraphField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PrintPriceTrendsGraphSpecified {
            get {
                return this.printPriceTrendsGraphFieldSpecified;
            }
            set {
                this.printPriceTrendsGraphFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written only when PrePostTaxOptionSpecified is true; CalculationTaxType at the end of
        /// the class is a separate setting with no flag.
        /// </summary>
        public TotalLossPrePostTaxType PrePostTaxOption {
            get {
                return this.prePostTaxOptionField;
            }
            set {
                this.prePostTaxOptionField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PrePostTaxOptionSpecified {
            get {
                return this.prePostTaxOptionFieldSpecified;
            }
            set {
                this.prePostTaxOptionFieldSpecified = value;
            }
        }

        /// <summary>
        /// LocatorServicePrompt and LocatorPromptYears are separate pairs, so either can be written
        /// without the other.
        /// </summary>
        public RequirementType LocatorServicePrompt {
            get {
                return this.locatorServicePromptField;
            }
            set {
                this.locatorServicePromptField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LocatorServicePromptSpecified {
            get {
                return this.locatorServicePromptFieldSpecified;
            }
            set {
                this.locatorServicePromptFieldSpecified = value;
            }
        }

        /// <summary>
        /// A plain Int32 with no range check, written only when LocatorPromptYearsSpecified is
        /// true.
        /// </summary>
        public System.Int32 LocatorPromptYears {
            get {
                return this.locatorPromptYearsField;
            }
            set {
                this.locatorPromptYearsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LocatorPromptYearsSpecified {
            get {
                return this.locatorPromptYearsFieldSpecified;
            }
            set {
                this.locatorPromptYearsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Two separate codes, one for cars and one for trucks; nothing here chooses between them.
        /// </summary>
        public string SuperGroupCarsCode {
            get {
                return this.superGroupCarsCodeField;
            }
            set {
                this.superGroupCarsCodeField = value;
            }
        }

        public string SuperGroupTrucksCode {
            get {
                return this.superGroupTrucksCodeField;
            }
            set {
                this.superGroupTrucksCodeField = value;
            }
        }

        /// <summary>
        /// A plain Int32, written only when RegionSpecified is true, as in the class example.
        /// </summary>
        public System.Int32 Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool RegionSpecified {
            get {
                return this.regionFieldSpecified;
            }
            set {
                this.regionFieldSpecified = value;
            }
        }

        public bool ConditionDescFlag {
            get {
                return this.conditionDescFlagField;
            }
            set {
                this.conditionDescFlagField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ConditionDescFlagSpecified {
            get {
                return this.conditionDescFlagFieldSpecified;
            }
            set {
                this.conditionDescFlagFieldSpecified = value;
            }
        }

        /// <summary>
        /// ConditionDescFlag is a bool while this is a TotalLossGenericConditionDescriptionType;
        /// the two are stored separately, each with its own Specified flag.
        /// </summary>
        public TotalLossGenericConditionDescriptionType ConditionGenericDescFlag {
            get {
                return this.conditionGenericDescFlagField;
            }
            set {
                this.conditionGenericDescFlagField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ConditionGenericDescFlagSpecified {
            get {
                return this.conditionGenericDescFlagFieldSpecified;
            }
            set {
                this.conditionGenericDescFlagFieldSpecified = value;
            }
        }

        public string UnUsed {
            get {
                return this.unUsedField;
            }
            set {
                this.unUsedField = value;
            }
        }

        /// <summary>
        /// DataType date writes only the date part, so a time of day set here is lost when the XML
        /// is read back.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime LastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LastUpdatedDateSpecified {
            get {
                return this.lastUpdatedDateFieldSpecified;
            }
            set {
                this.lastUpdatedDateFieldSpecified = value;
            }
        }

        /// <summary>
        /// As with the other booleans, a false value here is written only when
        /// QuickComUserSpecified is true.
        /// </summary>
        public bool QuickComUser {
            get {
                return this.quickComUserField;
            }
            set {
                this.quickComUserField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool QuickComUserSpecified {
            get {
                return this.quickComUserFieldSpecified;
            }
            set {
                this.quickComUserFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written only while ReturnRespSpecified is true.
        /// </summary>
        public TotalLossReturnResp ReturnResp {
            get {
                return this.returnRespField;
            }
            set {
                this.returnRespField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ReturnRespSpecified {
            get {
                return this.returnRespFieldSpecified;
            }
            set {
                this.returnRespFieldSpecified = value;
            }
        }

        /// <summary>
        /// Int32 counterparts of the string ECA fields above; each has its own Specified flag.
        /// </summary>
        public System.Int32 OldECARatingType {
            get {
                return this.oldECARatingTypeField;
            }
            set {
                this.oldECARatingTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool OldECARatingTypeSpecified {
            get {
                return this.oldECARatingTypeFieldSpecified;
            }
            set {
                this.oldECARatingTypeFieldSpecified = value;
            }
        }

        public System.Int32 OldECACategoryType {
            get {
                return this.oldECACategoryTypeField;
            }
            set {
                this.oldECACategoryTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool OldECACategoryTypeSpecified {
            get {
                return this.oldECACategoryTypeFieldSpecified;
            }
            set {
                this.oldECACategoryTypeFieldSpecified = value;
            }
        }

        /// <summary>
        /// The last of the 22 Specified pairs; ProductTypeSpecified must be true for the product
        /// type to appear in the XML.
        /// </summary>
        public TotalLossProductType ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ProductTypeSpecified {
            get {
                return this.productTypeFieldSpecified;
            }
            set {
                this.productTypeFieldSpecified = value;
            }
        }

        public TotalLossCalculationTaxType CalculationTaxType
        {
            get
            {
                return _calculationTaxType;
            }
            set
            {
                this._calculationTaxType = value;
            }
        }
    }

    /// <summary>
    /// The top-level object that SerializeObject writes. Every member is a plain get/set, and the
    /// reference members stay null until assigned.
    /// </summary>
    public class TotalLossClaim
    {
        private TotalLossComp _totalLossClaimComp;
        private string _trackingId;
        /// <summary>
        /// Types from the Condition, Refur and Tires namespaces. Each field starts null here, so
        /// callers must assign it before using it.
        /// </summary>
        private Condition.ConditionData _conditionValuationData;
        private Refur.RefurData _refurValuationData;
        private Tires.TireData _tireValuationData;
        /// <summary>
        /// Single precision keeps about seven significant digits: 123456.78 is stored as
        /// 123456.78125, so exact cents are not kept.
        /// </summary>
        private float _repaintAmmount;

        /// <summary>
        /// Holds the comparison record of request, response and status; it is written as a nested
        /// element when it is not null.
        /// </summary>
        public TotalLossComp TotalLossClaimComp
        {
            get { return _totalLossClaimComp; }
            set { _totalLossClaimComp = value; }
        }

        /// <summary>
        /// A plain string with no format check; a null value is left out of the XML.
        /// </summary>
        public string TrackingId
        {
            get { return _trackingId; }
            set { _trackingId = value; }
        }

        /// <summary>
        /// When null, this is simply left out of the XML.
        /// </summary>
        public Condition.ConditionData ConditionValuationData
        {
            get { return _conditionValuationData; }
            set { _conditionValuationData = value; }
        }

        /// <summary>
        /// Its entries have no Specified flags, so every numeric and boolean value in them is
        /// written, zeros included.
        /// </summary>
        public Refur.RefurData RefurValuationData
        {
            get { return _refurValuationData; }
            set { _refurValuationData = value; }
        }

        /// <summary>
        /// TireList is a public list, so every TireEntry is written; GetTireEntryByCode is a method
        /// and has no effect on the XML.
        /// </summary>
        public Tires.TireData TireValuationData
        {
            get { return _tireValuationData; }
            set { _tireValuationData = value; }
        }

        public float RepaintAmmount
        {
            get { return _repaintAmmount; }
            set { _repaintAmmount = value; }
        }

        /// <summary>
        /// An auto-property with no extra logic; XmlSerializer writes it like the others, and it
        /// defaults to false.
        /// </summary>
        public bool DoneStatusError { get; set; }

		/// <summary>
		/// Serializes a claim to an XML string, creating a new XmlSerializer on each call. The
		/// serializer is built for TotalLossClaim, so currentValue must be a TotalLossClaim; an
		/// object of any other type makes XmlSerializer throw InvalidOperationException.
		/// </summary>
		public static string SerializeObject(Object currentValue)
        {
            string objectInXmlFormatted = null;

            System.IO.MemoryStream myStream = new System.IO.MemoryStream();
            // Serialization reaches every public read/write property and every public field in the
            // graph, so adding one to any nested type changes this output.
            System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(TotalLossClaim));

            // UTF8Encoding(false) writes no byte order mark, so the decoded string starts with the
            // XML declaration rather than a U+FEFF character.
            System.Xml.XmlTextWriter myWriter = new System.Xml.XmlTextWriter(myStream, new System.Text.UTF8Encoding(false));

            /*
             * Next, serialize the class into Xml
             */
            mySerializer.Serialize(myWriter, currentValue);

            // BaseStream is the MemoryStream that was given to the writer, so this reassignment
            // points at the same buffer that ToArray then copies.
            myStream = (System.IO.MemoryStream)myWriter.BaseStream;

            /*
             * Set the string to contain what has been serialized.
            */
            objectInXmlFormatted = UTF8ByteArrayToString(myStream.ToArray());

            return objectInXmlFormatted;

        }

        /// <summary>
        /// Decodes the UTF-8 bytes into a .NET string. This UTF8Encoding is built without
        /// throwOnInvalidBytes, so invalid byte sequences become replacement characters instead of
        /// raising an error.
        /// </summary>
        private static string UTF8ByteArrayToString(Byte[] characters)
        {

            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return (constructedString);
        }
    }
}
