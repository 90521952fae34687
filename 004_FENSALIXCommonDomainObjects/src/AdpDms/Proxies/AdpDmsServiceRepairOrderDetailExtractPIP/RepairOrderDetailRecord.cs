namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderDetailExtractPIP {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-repair-order-detail")]
    public class RepairOrderDetailRecord {
        
        private int hostItemIDField;
        
        private string sourceFileField;
        
        private decimal executionTimeField;
        
        private string errorLevelField;
        
        private string errorMessageField;
        
        private string rONumberField;
        
        private string statusCodeField;
        
        private string statusDescField;
        
        private string serviceAdvisorField;
        
        private string serviceAdvisorDeptField;
        
        private string serviceAdvisorTeamField;
        
        private string bookerNoField;
        
        private string cashierField;
        
        private string tagNoField;
        
        private string purchaseOrderNoField;
        
        private string commentsField;
        
        private string remarksField;
        
        private string apptDateField;
        
        private string apptTimeField;
        
        private string openDateField;
        
        private string openTimeField;
        
        private string estComplDateField;
        
        private string estComplTimeField;
        
        private string revisedComplDateField;
        
        private string revisedComplTimeField;
        
        private string promisedDateField;
        
        private string promisedTimeField;
        
        private string origPromisedDateField;
        
        private string origPromisedTimeField;
        
        private string bookedDateField;
        
        private string bookedTimeField;
        
        private string closedDateField;
        
        private string voidedDateField;
        
        private string postedDateField;
        
        private string lotLocationField;
        
        private string priorityValueField;
        
        private string priorityOverrideFlagField;
        
        private string specialCustFlagField;
        
        private string rentalFlagField;
        
        private string soldByDealerFlagField;
        
        private string apptFlagField;
        
        private string comebackFlagField;
        
        private string waiterFlagField;
        
        private string origWaiterFlagField;
        
        private string addOnFlagField;
        
        private string hasCustPayFlagField;
        
        private string hasWarrPayFlagField;
        
        private string hasIntPayFlagField;
        
        private string originApplField;
        
        private string originCodeField;
        
        private string serviceAccountField;
        
        private string partsAccountField;
        
        private string acctgAccountField;
        
        private int linMultivalueCountField;
        
        private V[] linLineCodeField;
        
        private V[] linComplaintCodeField;
        
        private V[] linServiceRequestField;
        
        private V[] linCampaignCodeField;
        
        private V[] linAddOnFlagField;
        
        private V[] linStatusCodeField;
        
        private V[] linStatusDescField;
        
        private V[] linComebackFlagField;
        
        private V[] linDispatchCodeField;
        
        private V[] linEstDurationField;
        
        private V[] linCauseField;
        
        private V[] linStorySequenceNoField;
        
        private V[] linStoryEmployeeNoField;
        
        private V[] linStoryTextField;
        
        private V[] linBookerNoField;
        
        private V[] linOriginApplField;
        
        private V[] linOriginCodeField;
        
        private V[] linUrgencyCodeField;
        
        private int lbrMultivalueCountField;
        
        private V[] lbrSequenceNoField;
        
        private V[] lbrLineCodeField;
        
        private V[] lbrOpCodeField;
        
        private V[] lbrOpCodeDescField;
        
        private V[] lbrLaborTypeField;
        
        private V[] lbrMcdPercentageField;
        
        private V[] lbrSaleField;
        
        private V[] lbrCostField;
        
        private V[] lbrTechNoField;
        
        private V[] lbrActualHoursField;
        
        private V[] lbrSoldHoursField;
        
        private V[] lbrOtherHoursField;
        
        private V[] lbrTimeCardHoursField;
        
        private V[] lbrComebackFlagField;
        
        private V[] lbrComebackROField;
        
        private V[] lbrComebackSAField;
        
        private V[] lbrComebackTechField;
        
        private int prtMultivalueCountField;
        
        private V[] prtSequenceNoField;
        
        private V[] prtLineCodeField;
        
        private V[] prtLaborSequenceNoField;
        
        private V[] prtPartNoField;
        
        private V[] prtDescField;
        
        private V[] prtSourceField;
        
        private V[] prtBin1Field;
        
        private V[] prtEmployeeNoField;
        
        private V[] prtOutsideSalesmanNoField;
        
        private V[] prtClassField;
        
        private V[] prtSpecialStatusField;
        
        private V[] prtCompLineCodeField;
        
        private V[] prtCommentField;
        
        private V[] prtQtyOrderedField;
        
        private V[] prtQtySoldField;
        
        private V[] prtQtyOnHandField;
        
        private V[] prtQtyFilledField;
        
        private V[] prtQtyBackorderedField;
        
        private V[] prtLaborTypeField;
        
        private V[] prtMcdPercentageField;
        
        private V[] prtExtendedSaleField;
        
        private V[] prtExtendedCostField;
        
        private V[] prtSaleField;
        
        private V[] prtCostField;
        
        private V[] prtListField;
        
        private V[] prtUnitServiceChargeField;
        
        private V[] prtCompField;
        
        private V[] prtCoreSaleField;
        
        private V[] prtCoreCostField;
        
        private int preMultivalueCountField;
        
        private V[] preSequenceNoField;
        
        private V[] preLineCodeField;
        
        private V[] preLaborSequenceNoField;
        
        private V[] prePartNoField;
        
        private V[] preDescField;
        
        private V[] preQtyField;
        
        private V[] preSaleField;
        
        private V[] preFixedPriceFlagField;
        
        private V[] preMfrCodeField;
        
        private V[] preCoreFlagField;
        
        private V[] preOriginField;
        
        private V[] preSPSaleField;
        
        private V[] preSPStatusField;
        
        private int mlsMultivalueCountField;
        
        private V[] mlsSequenceNoField;
        
        private V[] mlsLineCodeField;
        
        private V[] mlsTypeField;
        
        private V[] mlsOpCodeField;
        
        private V[] mlsOpCodeDescField;
        
        private V[] mlsLaborTypeField;
        
        private V[] mlsMcdPercentageField;
        
        private V[] mlsSaleField;
        
        private V[] mlsCostField;
        
        private string custNoField;
        
        private string name1Field;
        
        private string name2Field;
        
        private string addressField;
        
        private string cityStateZipField;
        
        private string contactPhoneNumberField;
        
        private string contactEmailAddressField;
        
        private string preferredContactField;
        
        private int phoneMultivalueCountField;
        
        private V[] phoneNumberField;
        
        private V[] phoneExtField;
        
        private V[] phoneDescField;
        
        private int emailMultivalueCountField;
        
        private V[] emailAddressField;
        
        private V[] emailDescField;
        
        private int contactedMultivalueCountField;
        
        private string contactedByEmailField;
        
        private string contactedByPhoneField;
        
        private string contactedReasonField;
        
        private string vehIDField;
        
        private string vINField;
        
        private string makeField;
        
        private string makeDescField;
        
        private string modelField;
        
        private string modelDescField;
        
        private string yearField;
        
        private string mileageField;
        
        private string mileageOutField;
        
        private string mileageLastVisitField;
        
        private string lastServiceDateField;
        
        private int sORMultivalueCountField;
        
        private V[] sORNumberField;
        
        private int historyMultivalueCountField;
        
        private V[] historyRONumberField;
        
        private decimal estRoTotalField;
        
        private decimal estRoServiceTotalField;
        
        private decimal estRoServiceLaborField;
        
        private decimal estRoServicePartsField;
        
        private decimal estRoServiceMiscField;
        
        private decimal estRoServiceLubeField;
        
        private decimal estRoServiceSubletField;
        
        private decimal estRoServiceTaxField;
        
        private decimal estRoBodyShopTotalField;
        
        private decimal estRoBodyShopLaborField;
        
        private decimal estRoBodyShopPartsField;
        
        private decimal estRoBodyShopMiscField;
        
        private decimal estRoBodyShopLubeField;
        
        private decimal estRoBodyShopSubletField;
        
        private decimal estRoBodyShopTaxField;
        
        private decimal estRoLineTotalField;
        
        private int estLineMultivalueCountField;
        
        private V[] estLineCodeField;
        
        private V[] estLineTotalField;
        
        private V[] estLineLaborField;
        
        private V[] estLinePartsField;
        
        private V[] estLineMiscField;
        
        private V[] estLineLubeField;
        
        private V[] estLineSubletField;
        
        private V[] estLineTaxField;
        
        private string visFormNameField;
        
        private string visFormDescField;
        
        private string visStatusField;
        
        private string visUpdateDateField;
        
        private string visUpdateTimeField;
        
        private string visCommentField;
        
        private string visTechNoField;
        
        private int visItemMultivalueCountField;
        
        private V[] visItemNoField;
        
        private V[] visItemOpCodeField;
        
        private V[] visItemOpCodeDescField;
        
        private V[] visItemStatusField;
        
        private V[] visItemStatusDescField;
        
        private V[] visItemNotesField;
        
        private int awrMultivalueCountField;
        
        private V[] awrRequestField;
        
        private V[] awrDateField;
        
        private V[] awrTimeField;
        
        private V[] awrStatusField;
        
        private V[] awrTechNoField;
        
        private V[] awrReplyField;
        
        private V[] awrAppCodeField;
        
        private int dwkMultivalueCountField;
        
        private V[] dwkRecOpCodeField;
        
        private V[] dwkRecOpCodeDescField;
        
        private V[] dwkRecEmployeeNoField;
        
        private V[] dwkRecDateField;
        
        private V[] dwkRecTimeField;
        
        private V[] dwkRecLineCodeField;
        
        private V[] dwkEstimateField;
        
        private V[] dwkDenyCodeField;
        
        private V[] dwkDenyReasonField;
        
        private V[] dwkDenyContactField;
        
        private V[] dwkDenyEmployeeNoField;
        
        private V[] dwkDenyDateField;
        
        private V[] dwkDenyTimeField;
        
        private V[] dwkCommentField;
        
        private int hrsMultivalueCountField;
        
        private V[] hrsSequenceNoField;
        
        private V[] hrsLineCodeField;
        
        private V[] hrsLaborTypeField;
        
        private V[] hrsMcdPercentageField;
        
        private V[] hrsTechNoField;
        
        private V[] hrsHourTypeField;
        
        private V[] hrsPercentageField;
        
        private V[] hrsSaleField;
        
        private V[] hrsCostField;
        
        private V[] hrsActualHoursField;
        
        private V[] hrsSoldHoursField;
        
        private V[] hrsOtherHoursField;
        
        private V[] hrsTimeCardHoursField;
        
        private int punMultivalueCountField;
        
        private V[] punTechNoField;
        
        private V[] punWorkDateField;
        
        private V[] punTimeOnField;
        
        private V[] punTimeOffField;
        
        private V[] punDurationField;
        
        private V[] punLineCodeField;
        
        private V[] punWorkTypeField;
        
        private V[] punAlteredFlagField;
        
        private int excMultivalueCountField;
        
        private V[] excExceptionDescField;
        
        private V[] excOverrideDateField;
        
        private V[] excNewSaleAmountField;
        
        private V[] excAdjustmentAmountField;
        
        private V[] excOverCreditLimitField;
        
        private V[] excPreInvoiceFlagField;
        
        private int totMultivalueCountField;
        
        private V[] totPayTypeField;
        
        private V[] totRoSaleField;
        
        private V[] totRoCostField;
        
        private V[] totLaborSaleField;
        
        private V[] totLaborCostField;
        
        private V[] totLaborCountField;
        
        private V[] totPartsSaleField;
        
        private V[] totPartsCostField;
        
        private V[] totPartsCountField;
        
        private V[] totMiscSaleField;
        
        private V[] totMiscCostField;
        
        private V[] totMiscCountField;
        
        private V[] totLubeSaleField;
        
        private V[] totLubeCostField;
        
        private V[] totLubeCountField;
        
        private V[] totSubletSaleField;
        
        private V[] totSubletCostField;
        
        private V[] totSubletCountField;
        
        private V[] totShopChargeSaleField;
        
        private V[] totShopChargeCostField;
        
        private V[] totRoTaxField;
        
        private V[] totStateTaxField;
        
        private V[] totLocalTaxField;
        
        private V[] totSupp2TaxField;
        
        private V[] totSupp3TaxField;
        
        private V[] totSupp4TaxField;
        
        private V[] totActualHoursField;
        
        private V[] totSoldHoursField;
        
        private V[] totOtherHoursField;
        
        private V[] totTimeCardHoursField;
        
        private int payMultivalueCountField;
        
        private V[] payPaymentCodeField;
        
        private V[] payPaymentAmountField;
        
        private V[] payInsuranceFlagField;
        
        private int warMultivalueCountField;
        
        private V[] warLineCodeField;
        
        private V[] warLaborSequenceNoField;
        
        private V[] warFailureCodeField;
        
        private V[] warFailedPartNoField;
        
        private V[] warFailedPartsCountField;
        
        private V[] warClaimTypeField;
        
        private V[] warAuthorizationCodeField;
        
        private V[] warConditionCodeField;
        
        private int dedMultivalueCountField;
        
        private V[] dedSequenceNoField;
        
        private V[] dedLineCodesField;
        
        private V[] dedLaborTypeField;
        
        private V[] dedMaximumAmountField;
        
        private V[] dedActualAmountField;
        
        private V[] lopOriginApplField;
        
        private V[] lopOriginCodeField;
        
        /// <remarks/>
        public int HostItemID {
            get {
                return this.hostItemIDField;
            }
            set {
                this.hostItemIDField = value;
            }
        }
        
        /// <remarks/>
        public string SourceFile {
            get {
                return this.sourceFileField;
            }
            set {
                this.sourceFileField = value;
            }
        }
        
        /// <remarks/>
        public decimal ExecutionTime {
            get {
                return this.executionTimeField;
            }
            set {
                this.executionTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorLevel {
            get {
                return this.errorLevelField;
            }
            set {
                this.errorLevelField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public string RONumber {
            get {
                return this.rONumberField;
            }
            set {
                this.rONumberField = value;
            }
        }
        
        /// <remarks/>
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        public string StatusDesc {
            get {
                return this.statusDescField;
            }
            set {
                this.statusDescField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAdvisor {
            get {
                return this.serviceAdvisorField;
            }
            set {
                this.serviceAdvisorField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAdvisorDept {
            get {
                return this.serviceAdvisorDeptField;
            }
            set {
                this.serviceAdvisorDeptField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAdvisorTeam {
            get {
                return this.serviceAdvisorTeamField;
            }
            set {
                this.serviceAdvisorTeamField = value;
            }
        }
        
        /// <remarks/>
        public string BookerNo {
            get {
                return this.bookerNoField;
            }
            set {
                this.bookerNoField = value;
            }
        }
        
        /// <remarks/>
        public string Cashier {
            get {
                return this.cashierField;
            }
            set {
                this.cashierField = value;
            }
        }
        
        /// <remarks/>
        public string TagNo {
            get {
                return this.tagNoField;
            }
            set {
                this.tagNoField = value;
            }
        }
        
        /// <remarks/>
        public string PurchaseOrderNo {
            get {
                return this.purchaseOrderNoField;
            }
            set {
                this.purchaseOrderNoField = value;
            }
        }
        
        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        public string ApptDate {
            get {
                return this.apptDateField;
            }
            set {
                this.apptDateField = value;
            }
        }
        
        /// <remarks/>
        public string ApptTime {
            get {
                return this.apptTimeField;
            }
            set {
                this.apptTimeField = value;
            }
        }
        
        /// <remarks/>
        public string OpenDate {
            get {
                return this.openDateField;
            }
            set {
                this.openDateField = value;
            }
        }
        
        /// <remarks/>
        public string OpenTime {
            get {
                return this.openTimeField;
            }
            set {
                this.openTimeField = value;
            }
        }
        
        /// <remarks/>
        public string EstComplDate {
            get {
                return this.estComplDateField;
            }
            set {
                this.estComplDateField = value;
            }
        }
        
        /// <remarks/>
        public string EstComplTime {
            get {
                return this.estComplTimeField;
            }
            set {
                this.estComplTimeField = value;
            }
        }
        
        /// <remarks/>
        public string RevisedComplDate {
            get {
                return this.revisedComplDateField;
            }
            set {
                this.revisedComplDateField = value;
            }
        }
        
        /// <remarks/>
        public string RevisedComplTime {
            get {
                return this.revisedComplTimeField;
            }
            set {
                this.revisedComplTimeField = value;
            }
        }
        
        /// <remarks/>
        public string PromisedDate {
            get {
                return this.promisedDateField;
            }
            set {
                this.promisedDateField = value;
            }
        }
        
        /// <remarks/>
        public string PromisedTime {
            get {
                return this.promisedTimeField;
            }
            set {
                this.promisedTimeField = value;
            }
        }
        
        /// <remarks/>
        public string OrigPromisedDate {
            get {
                return this.origPromisedDateField;
            }
            set {
                this.origPromisedDateField = value;
            }
        }
        
        /// <remarks/>
        public string OrigPromisedTime {
            get {
                return this.origPromisedTimeField;
            }
            set {
                this.origPromisedTimeField = value;
            }
        }
        
        /// <remarks/>
        public string BookedDate {
            get {
                return this.bookedDateField;
            }
            set {
                this.bookedDateField = value;
            }
        }
        
        /// <remarks/>
        public string BookedTime {
            get {
                return this.bookedTimeField;
            }
            set {
                this.bookedTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ClosedDate {
            get {
                return this.closedDateField;
            }
            set {
                this.closedDateField = value;
            }
        }
        
        /// <remarks/>
        public string VoidedDate {
            get {
                return this.voidedDateField;
            }
            set {
                this.voidedDateField = value;
            }
        }
        
        /// <remarks/>
        public string PostedDate {
            get {
                return this.postedDateField;
            }
            set {
                this.postedDateField = value;
            }
        }
        
        /// <remarks/>
        public string LotLocation {
            get {
                return this.lotLocationField;
            }
            set {
                this.lotLocationField = value;
            }
        }
        
        /// <remarks/>
        public string PriorityValue {
            get {
                return this.priorityValueField;
            }
            set {
                this.priorityValueField = value;
            }
        }
        
        /// <remarks/>
        public string PriorityOverrideFlag {
            get {
                return this.priorityOverrideFlagField;
            }
            set {
                this.priorityOverrideFlagField = value;
            }
        }
        
        /// <remarks/>
        public string SpecialCustFlag {
            get {
                return this.specialCustFlagField;
            }
            set {
                this.specialCustFlagField = value;
            }
        }
        
        /// <remarks/>
        public string RentalFlag {
            get {
                return this.rentalFlagField;
            }
            set {
                this.rentalFlagField = value;
            }
        }
        
        /// <remarks/>
        public string SoldByDealerFlag {
            get {
                return this.soldByDealerFlagField;
            }
            set {
                this.soldByDealerFlagField = value;
            }
        }
        
        /// <remarks/>
        public string ApptFlag {
            get {
                return this.apptFlagField;
            }
            set {
                this.apptFlagField = value;
            }
        }
        
        /// <remarks/>
        public string ComebackFlag {
            get {
                return this.comebackFlagField;
            }
            set {
                this.comebackFlagField = value;
            }
        }
        
        /// <remarks/>
        public string WaiterFlag {
            get {
                return this.waiterFlagField;
            }
            set {
                this.waiterFlagField = value;
            }
        }
        
        /// <remarks/>
        public string OrigWaiterFlag {
            get {
                return this.origWaiterFlagField;
            }
            set {
                this.origWaiterFlagField = value;
            }
        }
        
        /// <remarks/>
        public string AddOnFlag {
            get {
                return this.addOnFlagField;
            }
            set {
                this.addOnFlagField = value;
            }
        }
        
        /// <remarks/>
        public string HasCustPayFlag {
            get {
                return this.hasCustPayFlagField;
            }
            set {
                this.hasCustPayFlagField = value;
            }
        }
        
        /// <remarks/>
        public string HasWarrPayFlag {
            get {
                return this.hasWarrPayFlagField;
            }
            set {
                this.hasWarrPayFlagField = value;
            }
        }
        
        /// <remarks/>
        public string HasIntPayFlag {
            get {
                return this.hasIntPayFlagField;
            }
            set {
                this.hasIntPayFlagField = value;
            }
        }
        
        /// <remarks/>
        public string OriginAppl {
            get {
                return this.originApplField;
            }
            set {
                this.originApplField = value;
            }
        }
        
        /// <remarks/>
        public string OriginCode {
            get {
                return this.originCodeField;
            }
            set {
                this.originCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAccount {
            get {
                return this.serviceAccountField;
            }
            set {
                this.serviceAccountField = value;
            }
        }
        
        /// <remarks/>
        public string PartsAccount {
            get {
                return this.partsAccountField;
            }
            set {
                this.partsAccountField = value;
            }
        }
        
        /// <remarks/>
        public string AcctgAccount {
            get {
                return this.acctgAccountField;
            }
            set {
                this.acctgAccountField = value;
            }
        }
        
        /// <remarks/>
        public int linMultivalueCount {
            get {
                return this.linMultivalueCountField;
            }
            set {
                this.linMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linLineCode {
            get {
                return this.linLineCodeField;
            }
            set {
                this.linLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linComplaintCode {
            get {
                return this.linComplaintCodeField;
            }
            set {
                this.linComplaintCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linServiceRequest {
            get {
                return this.linServiceRequestField;
            }
            set {
                this.linServiceRequestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linCampaignCode {
            get {
                return this.linCampaignCodeField;
            }
            set {
                this.linCampaignCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linAddOnFlag {
            get {
                return this.linAddOnFlagField;
            }
            set {
                this.linAddOnFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linStatusCode {
            get {
                return this.linStatusCodeField;
            }
            set {
                this.linStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linStatusDesc {
            get {
                return this.linStatusDescField;
            }
            set {
                this.linStatusDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linComebackFlag {
            get {
                return this.linComebackFlagField;
            }
            set {
                this.linComebackFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linDispatchCode {
            get {
                return this.linDispatchCodeField;
            }
            set {
                this.linDispatchCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linEstDuration {
            get {
                return this.linEstDurationField;
            }
            set {
                this.linEstDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linCause {
            get {
                return this.linCauseField;
            }
            set {
                this.linCauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linStorySequenceNo {
            get {
                return this.linStorySequenceNoField;
            }
            set {
                this.linStorySequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linStoryEmployeeNo {
            get {
                return this.linStoryEmployeeNoField;
            }
            set {
                this.linStoryEmployeeNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linStoryText {
            get {
                return this.linStoryTextField;
            }
            set {
                this.linStoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linBookerNo {
            get {
                return this.linBookerNoField;
            }
            set {
                this.linBookerNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linOriginAppl {
            get {
                return this.linOriginApplField;
            }
            set {
                this.linOriginApplField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linOriginCode {
            get {
                return this.linOriginCodeField;
            }
            set {
                this.linOriginCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] linUrgencyCode {
            get {
                return this.linUrgencyCodeField;
            }
            set {
                this.linUrgencyCodeField = value;
            }
        }
        
        /// <remarks/>
        public int lbrMultivalueCount {
            get {
                return this.lbrMultivalueCountField;
            }
            set {
                this.lbrMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrSequenceNo {
            get {
                return this.lbrSequenceNoField;
            }
            set {
                this.lbrSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrLineCode {
            get {
                return this.lbrLineCodeField;
            }
            set {
                this.lbrLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrOpCode {
            get {
                return this.lbrOpCodeField;
            }
            set {
                this.lbrOpCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrOpCodeDesc {
            get {
                return this.lbrOpCodeDescField;
            }
            set {
                this.lbrOpCodeDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrLaborType {
            get {
                return this.lbrLaborTypeField;
            }
            set {
                this.lbrLaborTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrMcdPercentage {
            get {
                return this.lbrMcdPercentageField;
            }
            set {
                this.lbrMcdPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrSale {
            get {
                return this.lbrSaleField;
            }
            set {
                this.lbrSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrCost {
            get {
                return this.lbrCostField;
            }
            set {
                this.lbrCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrTechNo {
            get {
                return this.lbrTechNoField;
            }
            set {
                this.lbrTechNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrActualHours {
            get {
                return this.lbrActualHoursField;
            }
            set {
                this.lbrActualHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrSoldHours {
            get {
                return this.lbrSoldHoursField;
            }
            set {
                this.lbrSoldHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrOtherHours {
            get {
                return this.lbrOtherHoursField;
            }
            set {
                this.lbrOtherHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrTimeCardHours {
            get {
                return this.lbrTimeCardHoursField;
            }
            set {
                this.lbrTimeCardHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrComebackFlag {
            get {
                return this.lbrComebackFlagField;
            }
            set {
                this.lbrComebackFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrComebackRO {
            get {
                return this.lbrComebackROField;
            }
            set {
                this.lbrComebackROField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrComebackSA {
            get {
                return this.lbrComebackSAField;
            }
            set {
                this.lbrComebackSAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lbrComebackTech {
            get {
                return this.lbrComebackTechField;
            }
            set {
                this.lbrComebackTechField = value;
            }
        }
        
        /// <remarks/>
        public int prtMultivalueCount {
            get {
                return this.prtMultivalueCountField;
            }
            set {
                this.prtMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtSequenceNo {
            get {
                return this.prtSequenceNoField;
            }
            set {
                this.prtSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtLineCode {
            get {
                return this.prtLineCodeField;
            }
            set {
                this.prtLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtLaborSequenceNo {
            get {
                return this.prtLaborSequenceNoField;
            }
            set {
                this.prtLaborSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtPartNo {
            get {
                return this.prtPartNoField;
            }
            set {
                this.prtPartNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtDesc {
            get {
                return this.prtDescField;
            }
            set {
                this.prtDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtSource {
            get {
                return this.prtSourceField;
            }
            set {
                this.prtSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtBin1 {
            get {
                return this.prtBin1Field;
            }
            set {
                this.prtBin1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtEmployeeNo {
            get {
                return this.prtEmployeeNoField;
            }
            set {
                this.prtEmployeeNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtOutsideSalesmanNo {
            get {
                return this.prtOutsideSalesmanNoField;
            }
            set {
                this.prtOutsideSalesmanNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtClass {
            get {
                return this.prtClassField;
            }
            set {
                this.prtClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtSpecialStatus {
            get {
                return this.prtSpecialStatusField;
            }
            set {
                this.prtSpecialStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtCompLineCode {
            get {
                return this.prtCompLineCodeField;
            }
            set {
                this.prtCompLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtComment {
            get {
                return this.prtCommentField;
            }
            set {
                this.prtCommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtQtyOrdered {
            get {
                return this.prtQtyOrderedField;
            }
            set {
                this.prtQtyOrderedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtQtySold {
            get {
                return this.prtQtySoldField;
            }
            set {
                this.prtQtySoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtQtyOnHand {
            get {
                return this.prtQtyOnHandField;
            }
            set {
                this.prtQtyOnHandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtQtyFilled {
            get {
                return this.prtQtyFilledField;
            }
            set {
                this.prtQtyFilledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtQtyBackordered {
            get {
                return this.prtQtyBackorderedField;
            }
            set {
                this.prtQtyBackorderedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtLaborType {
            get {
                return this.prtLaborTypeField;
            }
            set {
                this.prtLaborTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtMcdPercentage {
            get {
                return this.prtMcdPercentageField;
            }
            set {
                this.prtMcdPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtExtendedSale {
            get {
                return this.prtExtendedSaleField;
            }
            set {
                this.prtExtendedSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtExtendedCost {
            get {
                return this.prtExtendedCostField;
            }
            set {
                this.prtExtendedCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtSale {
            get {
                return this.prtSaleField;
            }
            set {
                this.prtSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtCost {
            get {
                return this.prtCostField;
            }
            set {
                this.prtCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtList {
            get {
                return this.prtListField;
            }
            set {
                this.prtListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtUnitServiceCharge {
            get {
                return this.prtUnitServiceChargeField;
            }
            set {
                this.prtUnitServiceChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtComp {
            get {
                return this.prtCompField;
            }
            set {
                this.prtCompField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtCoreSale {
            get {
                return this.prtCoreSaleField;
            }
            set {
                this.prtCoreSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prtCoreCost {
            get {
                return this.prtCoreCostField;
            }
            set {
                this.prtCoreCostField = value;
            }
        }
        
        /// <remarks/>
        public int preMultivalueCount {
            get {
                return this.preMultivalueCountField;
            }
            set {
                this.preMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preSequenceNo {
            get {
                return this.preSequenceNoField;
            }
            set {
                this.preSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preLineCode {
            get {
                return this.preLineCodeField;
            }
            set {
                this.preLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preLaborSequenceNo {
            get {
                return this.preLaborSequenceNoField;
            }
            set {
                this.preLaborSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] prePartNo {
            get {
                return this.prePartNoField;
            }
            set {
                this.prePartNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preDesc {
            get {
                return this.preDescField;
            }
            set {
                this.preDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preQty {
            get {
                return this.preQtyField;
            }
            set {
                this.preQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preSale {
            get {
                return this.preSaleField;
            }
            set {
                this.preSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preFixedPriceFlag {
            get {
                return this.preFixedPriceFlagField;
            }
            set {
                this.preFixedPriceFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preMfrCode {
            get {
                return this.preMfrCodeField;
            }
            set {
                this.preMfrCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preCoreFlag {
            get {
                return this.preCoreFlagField;
            }
            set {
                this.preCoreFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preOrigin {
            get {
                return this.preOriginField;
            }
            set {
                this.preOriginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preSPSale {
            get {
                return this.preSPSaleField;
            }
            set {
                this.preSPSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] preSPStatus {
            get {
                return this.preSPStatusField;
            }
            set {
                this.preSPStatusField = value;
            }
        }
        
        /// <remarks/>
        public int mlsMultivalueCount {
            get {
                return this.mlsMultivalueCountField;
            }
            set {
                this.mlsMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsSequenceNo {
            get {
                return this.mlsSequenceNoField;
            }
            set {
                this.mlsSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsLineCode {
            get {
                return this.mlsLineCodeField;
            }
            set {
                this.mlsLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsType {
            get {
                return this.mlsTypeField;
            }
            set {
                this.mlsTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsOpCode {
            get {
                return this.mlsOpCodeField;
            }
            set {
                this.mlsOpCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsOpCodeDesc {
            get {
                return this.mlsOpCodeDescField;
            }
            set {
                this.mlsOpCodeDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsLaborType {
            get {
                return this.mlsLaborTypeField;
            }
            set {
                this.mlsLaborTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsMcdPercentage {
            get {
                return this.mlsMcdPercentageField;
            }
            set {
                this.mlsMcdPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsSale {
            get {
                return this.mlsSaleField;
            }
            set {
                this.mlsSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] mlsCost {
            get {
                return this.mlsCostField;
            }
            set {
                this.mlsCostField = value;
            }
        }
        
        /// <remarks/>
        public string CustNo {
            get {
                return this.custNoField;
            }
            set {
                this.custNoField = value;
            }
        }
        
        /// <remarks/>
        public string Name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
            }
        }
        
        /// <remarks/>
        public string Name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string CityStateZip {
            get {
                return this.cityStateZipField;
            }
            set {
                this.cityStateZipField = value;
            }
        }
        
        /// <remarks/>
        public string ContactPhoneNumber {
            get {
                return this.contactPhoneNumberField;
            }
            set {
                this.contactPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ContactEmailAddress {
            get {
                return this.contactEmailAddressField;
            }
            set {
                this.contactEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string PreferredContact {
            get {
                return this.preferredContactField;
            }
            set {
                this.preferredContactField = value;
            }
        }
        
        /// <remarks/>
        public int PhoneMultivalueCount {
            get {
                return this.phoneMultivalueCountField;
            }
            set {
                this.phoneMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public V[] PhoneExt {
            get {
                return this.phoneExtField;
            }
            set {
                this.phoneExtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] PhoneDesc {
            get {
                return this.phoneDescField;
            }
            set {
                this.phoneDescField = value;
            }
        }
        
        /// <remarks/>
        public int EmailMultivalueCount {
            get {
                return this.emailMultivalueCountField;
            }
            set {
                this.emailMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] EmailDesc {
            get {
                return this.emailDescField;
            }
            set {
                this.emailDescField = value;
            }
        }
        
        /// <remarks/>
        public int ContactedMultivalueCount {
            get {
                return this.contactedMultivalueCountField;
            }
            set {
                this.contactedMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        public string ContactedByEmail {
            get {
                return this.contactedByEmailField;
            }
            set {
                this.contactedByEmailField = value;
            }
        }
        
        /// <remarks/>
        public string ContactedByPhone {
            get {
                return this.contactedByPhoneField;
            }
            set {
                this.contactedByPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ContactedReason {
            get {
                return this.contactedReasonField;
            }
            set {
                this.contactedReasonField = value;
            }
        }
        
        /// <remarks/>
        public string VehID {
            get {
                return this.vehIDField;
            }
            set {
                this.vehIDField = value;
            }
        }
        
        /// <remarks/>
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        /// <remarks/>
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string MakeDesc {
            get {
                return this.makeDescField;
            }
            set {
                this.makeDescField = value;
            }
        }
        
        /// <remarks/>
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string ModelDesc {
            get {
                return this.modelDescField;
            }
            set {
                this.modelDescField = value;
            }
        }
        
        /// <remarks/>
        public string Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public string Mileage {
            get {
                return this.mileageField;
            }
            set {
                this.mileageField = value;
            }
        }
        
        /// <remarks/>
        public string MileageOut {
            get {
                return this.mileageOutField;
            }
            set {
                this.mileageOutField = value;
            }
        }
        
        /// <remarks/>
        public string MileageLastVisit {
            get {
                return this.mileageLastVisitField;
            }
            set {
                this.mileageLastVisitField = value;
            }
        }
        
        /// <remarks/>
        public string LastServiceDate {
            get {
                return this.lastServiceDateField;
            }
            set {
                this.lastServiceDateField = value;
            }
        }
        
        /// <remarks/>
        public int SORMultivalueCount {
            get {
                return this.sORMultivalueCountField;
            }
            set {
                this.sORMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] SORNumber {
            get {
                return this.sORNumberField;
            }
            set {
                this.sORNumberField = value;
            }
        }
        
        /// <remarks/>
        public int HistoryMultivalueCount {
            get {
                return this.historyMultivalueCountField;
            }
            set {
                this.historyMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] HistoryRONumber {
            get {
                return this.historyRONumberField;
            }
            set {
                this.historyRONumberField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoTotal {
            get {
                return this.estRoTotalField;
            }
            set {
                this.estRoTotalField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceTotal {
            get {
                return this.estRoServiceTotalField;
            }
            set {
                this.estRoServiceTotalField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceLabor {
            get {
                return this.estRoServiceLaborField;
            }
            set {
                this.estRoServiceLaborField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceParts {
            get {
                return this.estRoServicePartsField;
            }
            set {
                this.estRoServicePartsField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceMisc {
            get {
                return this.estRoServiceMiscField;
            }
            set {
                this.estRoServiceMiscField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceLube {
            get {
                return this.estRoServiceLubeField;
            }
            set {
                this.estRoServiceLubeField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceSublet {
            get {
                return this.estRoServiceSubletField;
            }
            set {
                this.estRoServiceSubletField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoServiceTax {
            get {
                return this.estRoServiceTaxField;
            }
            set {
                this.estRoServiceTaxField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopTotal {
            get {
                return this.estRoBodyShopTotalField;
            }
            set {
                this.estRoBodyShopTotalField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopLabor {
            get {
                return this.estRoBodyShopLaborField;
            }
            set {
                this.estRoBodyShopLaborField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopParts {
            get {
                return this.estRoBodyShopPartsField;
            }
            set {
                this.estRoBodyShopPartsField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopMisc {
            get {
                return this.estRoBodyShopMiscField;
            }
            set {
                this.estRoBodyShopMiscField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopLube {
            get {
                return this.estRoBodyShopLubeField;
            }
            set {
                this.estRoBodyShopLubeField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopSublet {
            get {
                return this.estRoBodyShopSubletField;
            }
            set {
                this.estRoBodyShopSubletField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoBodyShopTax {
            get {
                return this.estRoBodyShopTaxField;
            }
            set {
                this.estRoBodyShopTaxField = value;
            }
        }
        
        /// <remarks/>
        public decimal estRoLineTotal {
            get {
                return this.estRoLineTotalField;
            }
            set {
                this.estRoLineTotalField = value;
            }
        }
        
        /// <remarks/>
        public int estLineMultivalueCount {
            get {
                return this.estLineMultivalueCountField;
            }
            set {
                this.estLineMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineCode {
            get {
                return this.estLineCodeField;
            }
            set {
                this.estLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineTotal {
            get {
                return this.estLineTotalField;
            }
            set {
                this.estLineTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineLabor {
            get {
                return this.estLineLaborField;
            }
            set {
                this.estLineLaborField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineParts {
            get {
                return this.estLinePartsField;
            }
            set {
                this.estLinePartsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineMisc {
            get {
                return this.estLineMiscField;
            }
            set {
                this.estLineMiscField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineLube {
            get {
                return this.estLineLubeField;
            }
            set {
                this.estLineLubeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineSublet {
            get {
                return this.estLineSubletField;
            }
            set {
                this.estLineSubletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] estLineTax {
            get {
                return this.estLineTaxField;
            }
            set {
                this.estLineTaxField = value;
            }
        }
        
        /// <remarks/>
        public string visFormName {
            get {
                return this.visFormNameField;
            }
            set {
                this.visFormNameField = value;
            }
        }
        
        /// <remarks/>
        public string visFormDesc {
            get {
                return this.visFormDescField;
            }
            set {
                this.visFormDescField = value;
            }
        }
        
        /// <remarks/>
        public string visStatus {
            get {
                return this.visStatusField;
            }
            set {
                this.visStatusField = value;
            }
        }
        
        /// <remarks/>
        public string visUpdateDate {
            get {
                return this.visUpdateDateField;
            }
            set {
                this.visUpdateDateField = value;
            }
        }
        
        /// <remarks/>
        public string visUpdateTime {
            get {
                return this.visUpdateTimeField;
            }
            set {
                this.visUpdateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string visComment {
            get {
                return this.visCommentField;
            }
            set {
                this.visCommentField = value;
            }
        }
        
        /// <remarks/>
        public string visTechNo {
            get {
                return this.visTechNoField;
            }
            set {
                this.visTechNoField = value;
            }
        }
        
        /// <remarks/>
        public int visItemMultivalueCount {
            get {
                return this.visItemMultivalueCountField;
            }
            set {
                this.visItemMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemNo {
            get {
                return this.visItemNoField;
            }
            set {
                this.visItemNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemOpCode {
            get {
                return this.visItemOpCodeField;
            }
            set {
                this.visItemOpCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemOpCodeDesc {
            get {
                return this.visItemOpCodeDescField;
            }
            set {
                this.visItemOpCodeDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemStatus {
            get {
                return this.visItemStatusField;
            }
            set {
                this.visItemStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemStatusDesc {
            get {
                return this.visItemStatusDescField;
            }
            set {
                this.visItemStatusDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] visItemNotes {
            get {
                return this.visItemNotesField;
            }
            set {
                this.visItemNotesField = value;
            }
        }
        
        /// <remarks/>
        public int awrMultivalueCount {
            get {
                return this.awrMultivalueCountField;
            }
            set {
                this.awrMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrRequest {
            get {
                return this.awrRequestField;
            }
            set {
                this.awrRequestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrDate {
            get {
                return this.awrDateField;
            }
            set {
                this.awrDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrTime {
            get {
                return this.awrTimeField;
            }
            set {
                this.awrTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrStatus {
            get {
                return this.awrStatusField;
            }
            set {
                this.awrStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrTechNo {
            get {
                return this.awrTechNoField;
            }
            set {
                this.awrTechNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrReply {
            get {
                return this.awrReplyField;
            }
            set {
                this.awrReplyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] awrAppCode {
            get {
                return this.awrAppCodeField;
            }
            set {
                this.awrAppCodeField = value;
            }
        }
        
        /// <remarks/>
        public int dwkMultivalueCount {
            get {
                return this.dwkMultivalueCountField;
            }
            set {
                this.dwkMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecOpCode {
            get {
                return this.dwkRecOpCodeField;
            }
            set {
                this.dwkRecOpCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecOpCodeDesc {
            get {
                return this.dwkRecOpCodeDescField;
            }
            set {
                this.dwkRecOpCodeDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecEmployeeNo {
            get {
                return this.dwkRecEmployeeNoField;
            }
            set {
                this.dwkRecEmployeeNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecDate {
            get {
                return this.dwkRecDateField;
            }
            set {
                this.dwkRecDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecTime {
            get {
                return this.dwkRecTimeField;
            }
            set {
                this.dwkRecTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkRecLineCode {
            get {
                return this.dwkRecLineCodeField;
            }
            set {
                this.dwkRecLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkEstimate {
            get {
                return this.dwkEstimateField;
            }
            set {
                this.dwkEstimateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyCode {
            get {
                return this.dwkDenyCodeField;
            }
            set {
                this.dwkDenyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyReason {
            get {
                return this.dwkDenyReasonField;
            }
            set {
                this.dwkDenyReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyContact {
            get {
                return this.dwkDenyContactField;
            }
            set {
                this.dwkDenyContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyEmployeeNo {
            get {
                return this.dwkDenyEmployeeNoField;
            }
            set {
                this.dwkDenyEmployeeNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyDate {
            get {
                return this.dwkDenyDateField;
            }
            set {
                this.dwkDenyDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkDenyTime {
            get {
                return this.dwkDenyTimeField;
            }
            set {
                this.dwkDenyTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dwkComment {
            get {
                return this.dwkCommentField;
            }
            set {
                this.dwkCommentField = value;
            }
        }
        
        /// <remarks/>
        public int hrsMultivalueCount {
            get {
                return this.hrsMultivalueCountField;
            }
            set {
                this.hrsMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsSequenceNo {
            get {
                return this.hrsSequenceNoField;
            }
            set {
                this.hrsSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsLineCode {
            get {
                return this.hrsLineCodeField;
            }
            set {
                this.hrsLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsLaborType {
            get {
                return this.hrsLaborTypeField;
            }
            set {
                this.hrsLaborTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsMcdPercentage {
            get {
                return this.hrsMcdPercentageField;
            }
            set {
                this.hrsMcdPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsTechNo {
            get {
                return this.hrsTechNoField;
            }
            set {
                this.hrsTechNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsHourType {
            get {
                return this.hrsHourTypeField;
            }
            set {
                this.hrsHourTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsPercentage {
            get {
                return this.hrsPercentageField;
            }
            set {
                this.hrsPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsSale {
            get {
                return this.hrsSaleField;
            }
            set {
                this.hrsSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsCost {
            get {
                return this.hrsCostField;
            }
            set {
                this.hrsCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsActualHours {
            get {
                return this.hrsActualHoursField;
            }
            set {
                this.hrsActualHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsSoldHours {
            get {
                return this.hrsSoldHoursField;
            }
            set {
                this.hrsSoldHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsOtherHours {
            get {
                return this.hrsOtherHoursField;
            }
            set {
                this.hrsOtherHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] hrsTimeCardHours {
            get {
                return this.hrsTimeCardHoursField;
            }
            set {
                this.hrsTimeCardHoursField = value;
            }
        }
        
        /// <remarks/>
        public int punMultivalueCount {
            get {
                return this.punMultivalueCountField;
            }
            set {
                this.punMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punTechNo {
            get {
                return this.punTechNoField;
            }
            set {
                this.punTechNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punWorkDate {
            get {
                return this.punWorkDateField;
            }
            set {
                this.punWorkDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punTimeOn {
            get {
                return this.punTimeOnField;
            }
            set {
                this.punTimeOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punTimeOff {
            get {
                return this.punTimeOffField;
            }
            set {
                this.punTimeOffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punDuration {
            get {
                return this.punDurationField;
            }
            set {
                this.punDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punLineCode {
            get {
                return this.punLineCodeField;
            }
            set {
                this.punLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punWorkType {
            get {
                return this.punWorkTypeField;
            }
            set {
                this.punWorkTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] punAlteredFlag {
            get {
                return this.punAlteredFlagField;
            }
            set {
                this.punAlteredFlagField = value;
            }
        }
        
        /// <remarks/>
        public int excMultivalueCount {
            get {
                return this.excMultivalueCountField;
            }
            set {
                this.excMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excExceptionDesc {
            get {
                return this.excExceptionDescField;
            }
            set {
                this.excExceptionDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excOverrideDate {
            get {
                return this.excOverrideDateField;
            }
            set {
                this.excOverrideDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excNewSaleAmount {
            get {
                return this.excNewSaleAmountField;
            }
            set {
                this.excNewSaleAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excAdjustmentAmount {
            get {
                return this.excAdjustmentAmountField;
            }
            set {
                this.excAdjustmentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excOverCreditLimit {
            get {
                return this.excOverCreditLimitField;
            }
            set {
                this.excOverCreditLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] excPreInvoiceFlag {
            get {
                return this.excPreInvoiceFlagField;
            }
            set {
                this.excPreInvoiceFlagField = value;
            }
        }
        
        /// <remarks/>
        public int totMultivalueCount {
            get {
                return this.totMultivalueCountField;
            }
            set {
                this.totMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totPayType {
            get {
                return this.totPayTypeField;
            }
            set {
                this.totPayTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totRoSale {
            get {
                return this.totRoSaleField;
            }
            set {
                this.totRoSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totRoCost {
            get {
                return this.totRoCostField;
            }
            set {
                this.totRoCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLaborSale {
            get {
                return this.totLaborSaleField;
            }
            set {
                this.totLaborSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLaborCost {
            get {
                return this.totLaborCostField;
            }
            set {
                this.totLaborCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLaborCount {
            get {
                return this.totLaborCountField;
            }
            set {
                this.totLaborCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totPartsSale {
            get {
                return this.totPartsSaleField;
            }
            set {
                this.totPartsSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totPartsCost {
            get {
                return this.totPartsCostField;
            }
            set {
                this.totPartsCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totPartsCount {
            get {
                return this.totPartsCountField;
            }
            set {
                this.totPartsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totMiscSale {
            get {
                return this.totMiscSaleField;
            }
            set {
                this.totMiscSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totMiscCost {
            get {
                return this.totMiscCostField;
            }
            set {
                this.totMiscCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totMiscCount {
            get {
                return this.totMiscCountField;
            }
            set {
                this.totMiscCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLubeSale {
            get {
                return this.totLubeSaleField;
            }
            set {
                this.totLubeSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLubeCost {
            get {
                return this.totLubeCostField;
            }
            set {
                this.totLubeCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLubeCount {
            get {
                return this.totLubeCountField;
            }
            set {
                this.totLubeCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSubletSale {
            get {
                return this.totSubletSaleField;
            }
            set {
                this.totSubletSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSubletCost {
            get {
                return this.totSubletCostField;
            }
            set {
                this.totSubletCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSubletCount {
            get {
                return this.totSubletCountField;
            }
            set {
                this.totSubletCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totShopChargeSale {
            get {
                return this.totShopChargeSaleField;
            }
            set {
                this.totShopChargeSaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totShopChargeCost {
            get {
                return this.totShopChargeCostField;
            }
            set {
                this.totShopChargeCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totRoTax {
            get {
                return this.totRoTaxField;
            }
            set {
                this.totRoTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totStateTax {
            get {
                return this.totStateTaxField;
            }
            set {
                this.totStateTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totLocalTax {
            get {
                return this.totLocalTaxField;
            }
            set {
                this.totLocalTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSupp2Tax {
            get {
                return this.totSupp2TaxField;
            }
            set {
                this.totSupp2TaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSupp3Tax {
            get {
                return this.totSupp3TaxField;
            }
            set {
                this.totSupp3TaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSupp4Tax {
            get {
                return this.totSupp4TaxField;
            }
            set {
                this.totSupp4TaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totActualHours {
            get {
                return this.totActualHoursField;
            }
            set {
                this.totActualHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totSoldHours {
            get {
                return this.totSoldHoursField;
            }
            set {
                this.totSoldHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totOtherHours {
            get {
                return this.totOtherHoursField;
            }
            set {
                this.totOtherHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] totTimeCardHours {
            get {
                return this.totTimeCardHoursField;
            }
            set {
                this.totTimeCardHoursField = value;
            }
        }
        
        /// <remarks/>
        public int payMultivalueCount {
            get {
                return this.payMultivalueCountField;
            }
            set {
                this.payMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] payPaymentCode {
            get {
                return this.payPaymentCodeField;
            }
            set {
                this.payPaymentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] payPaymentAmount {
            get {
                return this.payPaymentAmountField;
            }
            set {
                this.payPaymentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] payInsuranceFlag {
            get {
                return this.payInsuranceFlagField;
            }
            set {
                this.payInsuranceFlagField = value;
            }
        }
        
        /// <remarks/>
        public int warMultivalueCount {
            get {
                return this.warMultivalueCountField;
            }
            set {
                this.warMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warLineCode {
            get {
                return this.warLineCodeField;
            }
            set {
                this.warLineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warLaborSequenceNo {
            get {
                return this.warLaborSequenceNoField;
            }
            set {
                this.warLaborSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warFailureCode {
            get {
                return this.warFailureCodeField;
            }
            set {
                this.warFailureCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warFailedPartNo {
            get {
                return this.warFailedPartNoField;
            }
            set {
                this.warFailedPartNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warFailedPartsCount {
            get {
                return this.warFailedPartsCountField;
            }
            set {
                this.warFailedPartsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warClaimType {
            get {
                return this.warClaimTypeField;
            }
            set {
                this.warClaimTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warAuthorizationCode {
            get {
                return this.warAuthorizationCodeField;
            }
            set {
                this.warAuthorizationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] warConditionCode {
            get {
                return this.warConditionCodeField;
            }
            set {
                this.warConditionCodeField = value;
            }
        }
        
        /// <remarks/>
        public int dedMultivalueCount {
            get {
                return this.dedMultivalueCountField;
            }
            set {
                this.dedMultivalueCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dedSequenceNo {
            get {
                return this.dedSequenceNoField;
            }
            set {
                this.dedSequenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dedLineCodes {
            get {
                return this.dedLineCodesField;
            }
            set {
                this.dedLineCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dedLaborType {
            get {
                return this.dedLaborTypeField;
            }
            set {
                this.dedLaborTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dedMaximumAmount {
            get {
                return this.dedMaximumAmountField;
            }
            set {
                this.dedMaximumAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] dedActualAmount {
            get {
                return this.dedActualAmountField;
            }
            set {
                this.dedActualAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lopOriginAppl {
            get {
                return this.lopOriginApplField;
            }
            set {
                this.lopOriginApplField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] lopOriginCode {
            get {
                return this.lopOriginCodeField;
            }
            set {
                this.lopOriginCodeField = value;
            }
        }
    }
}
