namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class ProcurementResponse {
        
        private ResponseType responseTypeField;
        
        private string messageField;
        
        private ErrorDetails[] reasonField;
        
        /// <remarks/>
        public ResponseType responseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reason")]
        public ErrorDetails[] reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class AcceptInvoice : ProcurementResponse {
        
        private Invoice[] invoiceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://services.partsportal.example/procurement/invoice")]
        public Invoice[] Invoice {
            get {
                return this.invoiceField;
            }
            set {
                this.invoiceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class AcceptPOResponse : ProcurementResponse {
        
        private PurchaseOrder[] purchaseOrderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PurchaseOrder", Namespace="http://services.partsportal.example/procurement/po")]
        public PurchaseOrder[] PurchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public partial class AfterMarketPartAttributes {
        
        private string blemishCodeField;
        
        private PartWarranty warrantyTypeField;
        
        private string manufacturerNameField;
        
        private string assemblyIndicatorField;
        
        private string fitmentField;
        
        private string[] brandsField;
        
        private string[] industryCertificationsField;
        
        private string[] partSupplierDesignationsField;
        
        private string[] insuranceProgramsField;
        
        private ReconditionedMethodology reconditionedMethodologyField;
        
        private System.Nullable<double> coreChargeField;
        
        private bool coreChargeFieldSpecified;
        
        private string conditionField;
        
        private string gradeField;
        
        /// <remarks/>
        public string blemishCode {
            get {
                return this.blemishCodeField;
            }
            set {
                this.blemishCodeField = value;
            }
        }
        
        /// <remarks/>
        public PartWarranty warrantyType {
            get {
                return this.warrantyTypeField;
            }
            set {
                this.warrantyTypeField = value;
            }
        }
        
        /// <remarks/>
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string assemblyIndicator {
            get {
                return this.assemblyIndicatorField;
            }
            set {
                this.assemblyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fitment {
            get {
                return this.fitmentField;
            }
            set {
                this.fitmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("value")]
        public string[] brands {
            get {
                return this.brandsField;
            }
            set {
                this.brandsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("value")]
        public string[] industryCertifications {
            get {
                return this.industryCertificationsField;
            }
            set {
                this.industryCertificationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("value")]
        public string[] partSupplierDesignations {
            get {
                return this.partSupplierDesignationsField;
            }
            set {
                this.partSupplierDesignationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("value")]
        public string[] insurancePrograms {
            get {
                return this.insuranceProgramsField;
            }
            set {
                this.insuranceProgramsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReconditionedMethodology reconditionedMethodology {
            get {
                return this.reconditionedMethodologyField;
            }
            set {
                this.reconditionedMethodologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> coreCharge {
            get {
                return this.coreChargeField;
            }
            set {
                this.coreChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool coreChargeSpecified {
            get {
                return this.coreChargeFieldSpecified;
            }
            set {
                this.coreChargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        /// <remarks/>
        public string grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/invoice")]
    public partial class BillingDetails {
        
        private string customerAccountNumberField;
        
        private string billToNameField;
        
        private Location billToAddressField;
        
        private Phone[] billToPhoneNumbersField;
        
        /// <remarks/>
        public string customerAccountNumber {
            get {
                return this.customerAccountNumberField;
            }
            set {
                this.customerAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        public string billToName {
            get {
                return this.billToNameField;
            }
            set {
                this.billToNameField = value;
            }
        }
        
        /// <remarks/>
        public Location billToAddress {
            get {
                return this.billToAddressField;
            }
            set {
                this.billToAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("billToPhoneNumbers")]
        public Phone[] billToPhoneNumbers {
            get {
                return this.billToPhoneNumbersField;
            }
            set {
                this.billToPhoneNumbersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public partial class Company {
        
        private long companyIdField;
        
        private bool companyIdFieldSpecified;
        
        private long companyExternalIdField;
        
        private bool companyExternalIdFieldSpecified;
        
        private int maxUserCountField;
        
        private bool maxUserCountFieldSpecified;
        
        private string companyCodeField;
        
        private string companyNameField;
        
        private string billingCodeField;
        
        /// <remarks/>
        public long companyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool companyIdSpecified {
            get {
                return this.companyIdFieldSpecified;
            }
            set {
                this.companyIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long companyExternalId {
            get {
                return this.companyExternalIdField;
            }
            set {
                this.companyExternalIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool companyExternalIdSpecified {
            get {
                return this.companyExternalIdFieldSpecified;
            }
            set {
                this.companyExternalIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxUserCount {
            get {
                return this.maxUserCountField;
            }
            set {
                this.maxUserCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserCountSpecified {
            get {
                return this.maxUserCountFieldSpecified;
            }
            set {
                this.maxUserCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string companyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        /// <remarks/>
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        public string billingCode {
            get {
                return this.billingCodeField;
            }
            set {
                this.billingCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndUserDataValidationDetails))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class ProcurementRequest {
        
        private System.Nullable<TracingLevel> tracingLevelField;
        
        private string userIdField;
        
        private string applicationIdField;
        
        private UserType userTypeField;
        
        public ProcurementRequest() {
            this.tracingLevelField = TracingLevel.OFF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TracingLevel> tracingLevel {
            get {
                return this.tracingLevelField;
            }
            set {
                this.tracingLevelField = value;
            }
        }
        
        /// <remarks/>
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        public UserType userType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("endUserDataProcessingDetailsRequest", Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class EndUserDataValidationDetails : ProcurementRequest {
        
        private ResponseType responseTypeField;
        
        private long procurementIdField;
        
        private ProcurementRequestType procurementObjectTypeField;
        
        private string messageField;
        
        private ErrorDetails[] reasonField;
        
        /// <remarks/>
        public ResponseType responseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }
        
        /// <remarks/>
        public long procurementId {
            get {
                return this.procurementIdField;
            }
            set {
                this.procurementIdField = value;
            }
        }
        
        /// <remarks/>
        public ProcurementRequestType procurementObjectType {
            get {
                return this.procurementObjectTypeField;
            }
            set {
                this.procurementObjectTypeField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reason")]
        public ErrorDetails[] reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public partial class ErrorDetails {
        
        private SEVERITY severityField;
        
        private bool severityFieldSpecified;
        
        private string errorCodeField;
        
        private string messageField;
        
        private string detailedMessageField;
        
        private long supplierIdField;
        
        private bool supplierIdFieldSpecified;
        
        /// <remarks/>
        public SEVERITY severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool severitySpecified {
            get {
                return this.severityFieldSpecified;
            }
            set {
                this.severityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string detailedMessage {
            get {
                return this.detailedMessageField;
            }
            set {
                this.detailedMessageField = value;
            }
        }
        
        /// <remarks/>
        public long supplierId {
            get {
                return this.supplierIdField;
            }
            set {
                this.supplierIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplierIdSpecified {
            get {
                return this.supplierIdFieldSpecified;
            }
            set {
                this.supplierIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public partial class EstimateDetails {
        
        private string estimatorFirstNameField;
        
        private string estimatorLastNameField;
        
        private string estimatorPhoneField;
        
        private string estimateTypeField;
        
        private string estimateVersionField;
        
        private string eMailAddressField;
        
        /// <remarks/>
        public string estimatorFirstName {
            get {
                return this.estimatorFirstNameField;
            }
            set {
                this.estimatorFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public string estimatorLastName {
            get {
                return this.estimatorLastNameField;
            }
            set {
                this.estimatorLastNameField = value;
            }
        }
        
        /// <remarks/>
        public string estimatorPhone {
            get {
                return this.estimatorPhoneField;
            }
            set {
                this.estimatorPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string estimateType {
            get {
                return this.estimateTypeField;
            }
            set {
                this.estimateTypeField = value;
            }
        }
        
        /// <remarks/>
        public string estimateVersion {
            get {
                return this.estimateVersionField;
            }
            set {
                this.estimateVersionField = value;
            }
        }
        
        /// <remarks/>
        public string eMailAddress {
            get {
                return this.eMailAddressField;
            }
            set {
                this.eMailAddressField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public partial class InsuranceCompany {
        
        private string vantiveCodeField;
        
        private string insuranceCompanyNameField;
        
        private long fensaLixCustIDField;
        
        private bool fensaLixCustIDFieldSpecified;
        
        /// <remarks/>
        public string VantiveCode {
            get {
                return this.vantiveCodeField;
            }
            set {
                this.vantiveCodeField = value;
            }
        }
        
        /// <remarks/>
        public string insuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        public long FENSALIXCustID {
            get {
                return this.fensaLixCustIDField;
            }
            set {
                this.fensaLixCustIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FENSALIXCustIDSpecified {
            get {
                return this.fensaLixCustIDFieldSpecified;
            }
            set {
                this.fensaLixCustIDFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/procurement/invoice")]
    public partial class Invoice {
        
        private long invoiceIdField;
        
        private bool invoiceIdFieldSpecified;
        
        private OrderProcessingChannelType orderProcessingChannelField;
        
        private TransactionType transactionTypeField;
        
        private string supplierInvoiceNumberField;
        
        private OrderDetails orderDetailsField;
        
        private InvoiceStatus documentStatusField;
        
        private bool documentStatusFieldSpecified;
        
        private InsuranceCompany insuranceDetailsField;
        
        private ShippingMethod shipViaField;
        
        private string claimNumberField;
        
        private string trackingNumberField;
        
        private System.DateTime shipDateField;
        
        private bool shipDateFieldSpecified;
        
        private int lineItemCountField;
        
        private BillingDetails billingDetailsField;
        
        private long repairFacilityIDField;
        
        private SupplierRelationship supplierDetailsField;
        
        private Vehicle_Basic_Info vehicleInfoField;
        
        private InvoiceLineItem[] lineItemsField;
        
        private PaymentDetails paymentDetailsField;
        
        private double taxAmountField;
        
        private double invoiceTotalField;
        
        private double freightAmountField;
        
        private double merchandiseTotalCostField;
        
        private double miscChargeField;
        
        private bool miscChargeFieldSpecified;
        
        private double handlingField;
        
        private bool handlingFieldSpecified;
        
        private string commentsField;
        
        private ShippingLocation shipToLocationField;
        
        private ShippingLocation shipFromLocationField;
        
        private System.DateTime invoiceTimestampField;
        
        /// <remarks/>
        public long invoiceId {
            get {
                return this.invoiceIdField;
            }
            set {
                this.invoiceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceIdSpecified {
            get {
                return this.invoiceIdFieldSpecified;
            }
            set {
                this.invoiceIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OrderProcessingChannelType orderProcessingChannel {
            get {
                return this.orderProcessingChannelField;
            }
            set {
                this.orderProcessingChannelField = value;
            }
        }
        
        /// <remarks/>
        public TransactionType transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string supplierInvoiceNumber {
            get {
                return this.supplierInvoiceNumberField;
            }
            set {
                this.supplierInvoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        public OrderDetails orderDetails {
            get {
                return this.orderDetailsField;
            }
            set {
                this.orderDetailsField = value;
            }
        }
        
        /// <remarks/>
        public InvoiceStatus documentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentStatusSpecified {
            get {
                return this.documentStatusFieldSpecified;
            }
            set {
                this.documentStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public InsuranceCompany insuranceDetails {
            get {
                return this.insuranceDetailsField;
            }
            set {
                this.insuranceDetailsField = value;
            }
        }
        
        /// <remarks/>
        public ShippingMethod shipVia {
            get {
                return this.shipViaField;
            }
            set {
                this.shipViaField = value;
            }
        }
        
        /// <remarks/>
        public string claimNumber {
            get {
                return this.claimNumberField;
            }
            set {
                this.claimNumberField = value;
            }
        }
        
        /// <remarks/>
        public string trackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime shipDate {
            get {
                return this.shipDateField;
            }
            set {
                this.shipDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipDateSpecified {
            get {
                return this.shipDateFieldSpecified;
            }
            set {
                this.shipDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int lineItemCount {
            get {
                return this.lineItemCountField;
            }
            set {
                this.lineItemCountField = value;
            }
        }
        
        /// <remarks/>
        public BillingDetails billingDetails {
            get {
                return this.billingDetailsField;
            }
            set {
                this.billingDetailsField = value;
            }
        }
        
        /// <remarks/>
        public long repairFacilityID {
            get {
                return this.repairFacilityIDField;
            }
            set {
                this.repairFacilityIDField = value;
            }
        }
        
        /// <remarks/>
        public SupplierRelationship supplierDetails {
            get {
                return this.supplierDetailsField;
            }
            set {
                this.supplierDetailsField = value;
            }
        }
        
        /// <remarks/>
        public Vehicle_Basic_Info vehicleInfo {
            get {
                return this.vehicleInfoField;
            }
            set {
                this.vehicleInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lineItems")]
        public InvoiceLineItem[] lineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }
        
        /// <remarks/>
        public PaymentDetails paymentDetails {
            get {
                return this.paymentDetailsField;
            }
            set {
                this.paymentDetailsField = value;
            }
        }
        
        /// <remarks/>
        public double taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        public double invoiceTotal {
            get {
                return this.invoiceTotalField;
            }
            set {
                this.invoiceTotalField = value;
            }
        }
        
        /// <remarks/>
        public double freightAmount {
            get {
                return this.freightAmountField;
            }
            set {
                this.freightAmountField = value;
            }
        }
        
        /// <remarks/>
        public double merchandiseTotalCost {
            get {
                return this.merchandiseTotalCostField;
            }
            set {
                this.merchandiseTotalCostField = value;
            }
        }
        
        /// <remarks/>
        public double miscCharge {
            get {
                return this.miscChargeField;
            }
            set {
                this.miscChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miscChargeSpecified {
            get {
                return this.miscChargeFieldSpecified;
            }
            set {
                this.miscChargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double handling {
            get {
                return this.handlingField;
            }
            set {
                this.handlingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool handlingSpecified {
            get {
                return this.handlingFieldSpecified;
            }
            set {
                this.handlingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public ShippingLocation shipToLocation {
            get {
                return this.shipToLocationField;
            }
            set {
                this.shipToLocationField = value;
            }
        }
        
        /// <remarks/>
        public ShippingLocation shipFromLocation {
            get {
                return this.shipFromLocationField;
            }
            set {
                this.shipFromLocationField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime invoiceTimestamp {
            get {
                return this.invoiceTimestampField;
            }
            set {
                this.invoiceTimestampField = value;
            }
        }
    }
}
