/*
 * Models one vehicle valuation request as a serializable data object: the requesting
 * TotalLossUserProfile, zip code, salvage name, option flags, instructions, notes, tax override
 * and an equipment list. Every member is a plain get/set over a private field, with no checks. The
 * XML shape comes only from the attributes: the valuation date is written as an xs:date, the
 * third-party pair becomes XML attributes, and equipment items sit inside a wrapper element. Each
 * boolean ending in Specified is named after its partner without the Is, Val or Value prefix, so
 * XmlSerializer does not pair them and treats each one as an ordinary value.
 */
using System;
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects.TotalLoss.Condition;

namespace FENSALIX.Common.DomainObjects.TotalLoss.Request
{
    public class VehicleValuationRequest {
        
        /// <summary>
        /// Holds a reference to the profile object, so a change made through either holder is seen
        /// by both.
        /// </summary>
        private TotalLossUserProfile userProfileField;

        private string zipField;

        private string salvageNameField;

        private bool priceTrendsField;

        private bool priceTrendsFieldSpecified;

        private bool vehicleHistoryField;

        private bool vehicleHistoryFieldSpecified;

        private bool recallInfoField;

        private bool recallInfoFieldSpecified;

        private string instructionsField;

        private string quickCommNoteTextField;

        private string vehValNumberField;

        /// <summary>
        /// This is a value type, so an unset date holds DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime vehValDateField;

        private bool vehValDateFieldSpecified;

        private int responseIndicatorField;

        private bool responseIndicatorFieldSpecified;

        private bool submittedField;

        private bool submittedFieldSpecified;

        private bool leasedVehicleField;

        private bool leasedVehicleFieldSpecified;

        private bool thirdPartyField;

        private bool thirdPartyFieldSpecified;

        private bool sendWFforTLField;

        private bool sendWFforTLFieldSpecified;

        private bool sendDeductibleField;

        private bool sendDeductibleFieldSpecified;

        private string userTaxField;

        private bool isUserTaxOverrideField;

        private bool isUserTaxOverrideFieldSpecified;

        /// <summary>
        /// An array rather than a list, so adding equipment means building a new array and
        /// assigning it.
        /// </summary>
        private EquipmentItem[] equipmentListField;

        private string _valuationUniqueReferenceId;

        public string TEST1 = "ll";

        public TotalLossUserProfile UserProfile {
            get {
                return this.userProfileField;
            }
            set {
                this.userProfileField = value;
            }
        }

        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }

        public string SalvageName {
            get {
                return this.salvageNameField;
            }
            set {
                this.salvageNameField = value;
            }
        }

        public bool IsPriceTrends {
            get {
                return this.priceTrendsField;
            }
            set {
                this.priceTrendsField = value;
            }
        }

        /// <summary>
        /// XmlSerializer does not link this flag to IsPriceTrends, because no member is named
        /// PriceTrends. It is written and read as its own element, and leaving it false does not
        /// keep IsPriceTrends out of the XML.
        /// </summary>
        public bool PriceTrendsSpecified {
            get {
                return this.priceTrendsFieldSpecified;
            }
            set {
                this.priceTrendsFieldSpecified = value;
            }
        }

        public bool IsVehicleHistory {
            get {
                return this.vehicleHistoryField;
            }
            set {
                this.vehicleHistoryField = value;
            }
        }

        /// <summary>
        /// Works like PriceTrendsSpecified: no member is named VehicleHistory, so this flag is a
        /// separate element and has no effect on IsVehicleHistory.
        /// </summary>
        public bool VehicleHistorySpecified {
            get {
                return this.vehicleHistoryFieldSpecified;
            }
            set {
                this.vehicleHistoryFieldSpecified = value;
            }
        }

        public bool IsRecallInfo {
            get {
                return this.recallInfoField;
            }
            set {
                this.recallInfoField = value;
            }
        }

        public bool RecallInfoSpecified {
            get {
                return this.recallInfoFieldSpecified;
            }
            set {
                this.recallInfoFieldSpecified = value;
            }
        }

        public string Instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }

        public string QuickCommNoteText {
            get {
                return this.quickCommNoteTextField;
            }
            set {
                this.quickCommNoteTextField = value;
            }
        }

        public string VehValNumber {
            get {
                return this.vehValNumberField;
            }
            set {
                this.vehValNumberField = value;
            }
        }

        /// <summary>
        /// DataType date makes XmlSerializer write only the date part, so a time of day is lost on
        /// a round trip. The default DateTime is still written, because VehValDateSpecified is not
        /// paired with this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ValVehValDate {
            get {
                return this.vehValDateField;
            }
            set {
                this.vehValDateField = value;
            }
        }

        public bool VehValDateSpecified {
            get {
                return this.vehValDateFieldSpecified;
            }
            set {
                this.vehValDateFieldSpecified = value;
            }
        }

        /// <summary>
        /// A plain int with no range check; it stays 0 until set.
        /// </summary>
        public int ValueResponseIndicator {
            get {
                return this.responseIndicatorField;
            }
            set {
                this.responseIndicatorField = value;
            }
        }

        public bool ResponseIndicatorSpecified {
            get {
                return this.responseIndicatorFieldSpecified;
            }
            set {
                this.responseIndicatorFieldSpecified = value;
            }
        }

        public bool IsSubmitted {
            get {
                return this.submittedField;
            }
            set {
                this.submittedField = value;
            }
        }

        public bool SubmittedSpecified {
            get {
                return this.submittedFieldSpecified;
            }
            set {
                this.submittedFieldSpecified = value;
            }
        }

        public bool IsLeasedVehicle {
            get {
                return this.leasedVehicleField;
            }
            set {
                this.leasedVehicleField = value;
            }
        }

        public bool LeasedVehicleSpecified {
            get {
                return this.leasedVehicleFieldSpecified;
            }
            set {
                this.leasedVehicleFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written as a true/false attribute on the request element instead of as a child element;
        /// bool is a simple type, so it can be an attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool IsThirdParty {
            get {
                return this.thirdPartyField;
            }
            set {
                this.thirdPartyField = value;
            }
        }

        /// <summary>
        /// Also written as an attribute. Like the other Specified flags it stands alone, since no
        /// member is named ThirdParty.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool ThirdPartySpecified {
            get {
                return this.thirdPartyFieldSpecified;
            }
            set {
                this.thirdPartyFieldSpecified = value;
            }
        }

        public bool IsSendWFforTL {
            get {
                return this.sendWFforTLField;
            }
            set {
                this.sendWFforTLField = value;
            }
        }

        public bool SendWFforTLSpecified {
            get {
                return this.sendWFforTLFieldSpecified;
            }
            set {
                this.sendWFforTLFieldSpecified = value;
            }
        }

        public bool IsSendDeductible {
            get {
                return this.sendDeductibleField;
            }
            set {
                this.sendDeductibleField = value;
            }
        }

        public bool SendDeductibleSpecified {
            get {
                return this.sendDeductibleFieldSpecified;
            }
            set {
                this.sendDeductibleFieldSpecified = value;
            }
        }

        /// <summary>
        /// Tax is kept as a string rather than a number, so any parsing is left to the reader; a
        /// null value is left out of the XML.
        /// </summary>
        public string UserTax {
            get {
                return this.userTaxField;
            }
            set {
                this.userTaxField = value;
            }
        }

        public bool IsUserTaxOverride {
            get {
                return this.isUserTaxOverrideField;
            }
            set {
                this.isUserTaxOverrideField = value;
            }
        }

        /// <summary>
        /// No member is named UserTaxOverride, so IsUserTaxOverride is always written whatever this
        /// flag holds.
        /// </summary>
        public bool UserTaxOverrideSpecified {
            get {
                return this.isUserTaxOverrideFieldSpecified;
            }
            set {
                this.isUserTaxOverrideFieldSpecified = value;
            }
        }

        /// <summary>
        /// Serialized as an EquipmentList element that holds one EquipmentItem element per entry;
        /// IsNullable=false means no xsi:nil element is written for a null entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EquipmentItem[] EquipmentList {
            get {
                return this.equipmentListField;
            }
            set {
                this.equipmentListField = value;
            }
        }

        /// <summary>
        /// Has no Specified flag, so it is written whenever it is not null.
        /// </summary>
        public string ValuationUniqueReferenceId {
            get {
                return _valuationUniqueReferenceId;
            }
            set {
                _valuationUniqueReferenceId = value;
            }
        }
    }
}
