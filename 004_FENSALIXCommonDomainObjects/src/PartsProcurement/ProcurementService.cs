using System;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/po")]
    public class PurchaseOrderIdentifier {
        
        private long purchaseOrderIdField;
        
        private string repairOrderNumberField;
        
        private string estimateNumberField;
        
        private string claimNumberField;
        
        private string documentNameField;
        
        private POStatus documentStatusField;
        
        private bool documentStatusFieldSpecified;
        
        private string poExternalIdField;
        
        private string supplierQuoteNumberField;
        
        private RepairFacility repairFacilityLocationField;
        
        public long purchaseOrderId {
            get {
                return this.purchaseOrderIdField;
            }
            set {
                this.purchaseOrderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repairOrderNumber {
            get {
                return this.repairOrderNumberField;
            }
            set {
                this.repairOrderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string estimateNumber {
            get {
                return this.estimateNumberField;
            }
            set {
                this.estimateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string claimNumber {
            get {
                return this.claimNumberField;
            }
            set {
                this.claimNumberField = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public POStatus documentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentStatusSpecified {
            get {
                return this.documentStatusFieldSpecified;
            }
            set {
                this.documentStatusFieldSpecified = value;
            }
        }
        
        public string poExternalId {
            get {
                return this.poExternalIdField;
            }
            set {
                this.poExternalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string supplierQuoteNumber {
            get {
                return this.supplierQuoteNumberField;
            }
            set {
                this.supplierQuoteNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RepairFacility repairFacilityLocation {
            get {
                return this.repairFacilityLocationField;
            }
            set {
                this.repairFacilityLocationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/po")]
    public class PurchaseOrderLineItem {
        
        private long poLineIDField;
        
        private bool poLineIDFieldSpecified;
        
        private int poLineNumberField;
        
        private bool poLineNumberFieldSpecified;
        
        private long quoteItemIdField;
        
        private bool quoteItemIdFieldSpecified;
        
        private bool isCriticalField;
        
        private bool isCriticalFieldSpecified;
        
        private string stockNumberField;
        
        private string oemNumberField;
        
        private string descriptionField;
        
        private PartTypeCode partTypeField;
        
        private int poQtyField;
        
        private bool poQtyFieldSpecified;
        
        private double listPriceField;
        
        private bool listPriceFieldSpecified;
        
        private double netPriceField;
        
        private bool netPriceFieldSpecified;
        
        private AdditionalChargesType additionalChargesField;
        
        private string commentsField;
        
        private System.DateTime deliveryDateField;
        
        private bool deliveryDateFieldSpecified;
        
        private AfterMarketPartAttributes afterMarketPartDetailsField;
        
        private RecycledPartAttributes recycledPartDetailsField;
        
        private string motorGroupField;
        
        private string motorSubGroupField;
        
        private long motorComponentField;
        
        private bool motorComponentFieldSpecified;
        
        private string motorAttachmentField;
        
        private string motorPositionField;
        
        private string motorLocationField;
        
        private int fensalixPartNumberField;
        
        private bool fensalixPartNumberFieldSpecified;
        
        private string catalogueNumberField;
        
        public long poLineID {
            get {
                return this.poLineIDField;
            }
            set {
                this.poLineIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poLineIDSpecified {
            get {
                return this.poLineIDFieldSpecified;
            }
            set {
                this.poLineIDFieldSpecified = value;
            }
        }
        
        public int poLineNumber {
            get {
                return this.poLineNumberField;
            }
            set {
                this.poLineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poLineNumberSpecified {
            get {
                return this.poLineNumberFieldSpecified;
            }
            set {
                this.poLineNumberFieldSpecified = value;
            }
        }
        
        public long quoteItemId {
            get {
                return this.quoteItemIdField;
            }
            set {
                this.quoteItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quoteItemIdSpecified {
            get {
                return this.quoteItemIdFieldSpecified;
            }
            set {
                this.quoteItemIdFieldSpecified = value;
            }
        }
        
        public bool isCritical {
            get {
                return this.isCriticalField;
            }
            set {
                this.isCriticalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCriticalSpecified {
            get {
                return this.isCriticalFieldSpecified;
            }
            set {
                this.isCriticalFieldSpecified = value;
            }
        }
        
        public string stockNumber {
            get {
                return this.stockNumberField;
            }
            set {
                this.stockNumberField = value;
            }
        }
        
        public string oemNumber {
            get {
                return this.oemNumberField;
            }
            set {
                this.oemNumberField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public PartTypeCode partType {
            get {
                return this.partTypeField;
            }
            set {
                this.partTypeField = value;
            }
        }
        
        public int poQty {
            get {
                return this.poQtyField;
            }
            set {
                this.poQtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poQtySpecified {
            get {
                return this.poQtyFieldSpecified;
            }
            set {
                this.poQtyFieldSpecified = value;
            }
        }
        
        public double listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listPriceSpecified {
            get {
                return this.listPriceFieldSpecified;
            }
            set {
                this.listPriceFieldSpecified = value;
            }
        }
        
        public double netPrice {
            get {
                return this.netPriceField;
            }
            set {
                this.netPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netPriceSpecified {
            get {
                return this.netPriceFieldSpecified;
            }
            set {
                this.netPriceFieldSpecified = value;
            }
        }
        
        public AdditionalChargesType additionalCharges {
            get {
                return this.additionalChargesField;
            }
            set {
                this.additionalChargesField = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryDateSpecified {
            get {
                return this.deliveryDateFieldSpecified;
            }
            set {
                this.deliveryDateFieldSpecified = value;
            }
        }
        
        public AfterMarketPartAttributes afterMarketPartDetails {
            get {
                return this.afterMarketPartDetailsField;
            }
            set {
                this.afterMarketPartDetailsField = value;
            }
        }
        
        public RecycledPartAttributes recycledPartDetails {
            get {
                return this.recycledPartDetailsField;
            }
            set {
                this.recycledPartDetailsField = value;
            }
        }
        
        public string motorGroup {
            get {
                return this.motorGroupField;
            }
            set {
                this.motorGroupField = value;
            }
        }
        
        public string motorSubGroup {
            get {
                return this.motorSubGroupField;
            }
            set {
                this.motorSubGroupField = value;
            }
        }
        
        public long motorComponent {
            get {
                return this.motorComponentField;
            }
            set {
                this.motorComponentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool motorComponentSpecified {
            get {
                return this.motorComponentFieldSpecified;
            }
            set {
                this.motorComponentFieldSpecified = value;
            }
        }
        
        public string motorAttachment {
            get {
                return this.motorAttachmentField;
            }
            set {
                this.motorAttachmentField = value;
            }
        }
        
        public string motorPosition {
            get {
                return this.motorPositionField;
            }
            set {
                this.motorPositionField = value;
            }
        }
        
        public string motorLocation {
            get {
                return this.motorLocationField;
            }
            set {
                this.motorLocationField = value;
            }
        }
        
        public int fensalixPartNumber {
            get {
                return this.fensalixPartNumberField;
            }
            set {
                this.fensalixPartNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fensalixPartNumberSpecified {
            get {
                return this.fensalixPartNumberFieldSpecified;
            }
            set {
                this.fensalixPartNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string catalogueNumber {
            get {
                return this.catalogueNumberField;
            }
            set {
                this.catalogueNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/quote")]
    public class Quote {
        
        private long quoteIdField;
        
        private bool quoteIdFieldSpecified;
        
        private string quoteExternalIdField;
        
        private string claimNumberField;
        
        private string repairOrderNumberField;
        
        private QuoteStatus documentStatusField;
        
        private bool documentStatusFieldSpecified;
        
        private string documentNameField;
        
        private EstimateDetails estimateDetailsField;
        
        private ClientType locationTypeField;
        
        private string assignmentTypeField;
        
        private string appraiserIdField;
        
        private string claimOfficeIdField;
        
        private InsuranceCompany insuranceCompanyField;
        
        private RepairFacility repairFacilityLocationField;
        
        private ShippingLocation shipToLocationField;
        
        private Vehicle vehicleInfoField;
        
        private OwnerDetailsType ownerDetailsField;
        
        private System.DateTime requiredDeliveryDateField;
        
        private int itemsOrderedField;
        
        private bool itemsOrderedFieldSpecified;
        
        private string commentsField;
        
        private QuoteLineDetails[] partLineItemsField;
        
        private QuoteSupplierType[] supplierListField;
        
        private SupplierResponseQuote[] quoteResponseField;
        
        private System.DateTime createdDateField;
        
        private bool createdDateFieldSpecified;
        
        public long quoteId {
            get {
                return this.quoteIdField;
            }
            set {
                this.quoteIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quoteIdSpecified {
            get {
                return this.quoteIdFieldSpecified;
            }
            set {
                this.quoteIdFieldSpecified = value;
            }
        }
        
        public string quoteExternalId {
            get {
                return this.quoteExternalIdField;
            }
            set {
                this.quoteExternalIdField = value;
            }
        }
        
        public string claimNumber {
            get {
                return this.claimNumberField;
            }
            set {
                this.claimNumberField = value;
            }
        }
        
        public string repairOrderNumber {
            get {
                return this.repairOrderNumberField;
            }
            set {
                this.repairOrderNumberField = value;
            }
        }
        
        public QuoteStatus documentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentStatusSpecified {
            get {
                return this.documentStatusFieldSpecified;
            }
            set {
                this.documentStatusFieldSpecified = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public EstimateDetails estimateDetails {
            get {
                return this.estimateDetailsField;
            }
            set {
                this.estimateDetailsField = value;
            }
        }
        
        public ClientType locationType {
            get {
                return this.locationTypeField;
            }
            set {
                this.locationTypeField = value;
            }
        }
        
        public string assignmentType {
            get {
                return this.assignmentTypeField;
            }
            set {
                this.assignmentTypeField = value;
            }
        }
        
        public string appraiserId {
            get {
                return this.appraiserIdField;
            }
            set {
                this.appraiserIdField = value;
            }
        }
        
        public string claimOfficeId {
            get {
                return this.claimOfficeIdField;
            }
            set {
                this.claimOfficeIdField = value;
            }
        }
        
        public InsuranceCompany insuranceCompany {
            get {
                return this.insuranceCompanyField;
            }
            set {
                this.insuranceCompanyField = value;
            }
        }
        
        public RepairFacility repairFacilityLocation {
            get {
                return this.repairFacilityLocationField;
            }
            set {
                this.repairFacilityLocationField = value;
            }
        }
        
        public ShippingLocation shipToLocation {
            get {
                return this.shipToLocationField;
            }
            set {
                this.shipToLocationField = value;
            }
        }
        
        public Vehicle vehicleInfo {
            get {
                return this.vehicleInfoField;
            }
            set {
                this.vehicleInfoField = value;
            }
        }
        
        public OwnerDetailsType ownerDetails {
            get {
                return this.ownerDetailsField;
            }
            set {
                this.ownerDetailsField = value;
            }
        }
        
        public System.DateTime requiredDeliveryDate {
            get {
                return this.requiredDeliveryDateField;
            }
            set {
                this.requiredDeliveryDateField = value;
            }
        }
        
        public int itemsOrdered {
            get {
                return this.itemsOrderedField;
            }
            set {
                this.itemsOrderedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemsOrderedSpecified {
            get {
                return this.itemsOrderedFieldSpecified;
            }
            set {
                this.itemsOrderedFieldSpecified = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lineItem", IsNullable=false)]
        public QuoteLineDetails[] partLineItems {
            get {
                return this.partLineItemsField;
            }
            set {
                this.partLineItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("supplier", IsNullable=false)]
        public QuoteSupplierType[] supplierList {
            get {
                return this.supplierListField;
            }
            set {
                this.supplierListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quoteResponse")]
        public SupplierResponseQuote[] quoteResponse {
            get {
                return this.quoteResponseField;
            }
            set {
                this.quoteResponseField = value;
            }
        }
        
        public System.DateTime createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/procurement/quote")]
    public class QuoteIdentifier {
        
        private long quoteIdField;
        
        private string repairOrderNumberField;
        
        private string claimNumberField;
        
        private string documentNameField;
        
        private QuoteStatus documentStatusField;
        
        private bool documentStatusFieldSpecified;
        
        private string quoteExternalIdField;
        
        public long quoteId {
            get {
                return this.quoteIdField;
            }
            set {
                this.quoteIdField = value;
            }
        }
        
        public string repairOrderNumber {
            get {
                return this.repairOrderNumberField;
            }
            set {
                this.repairOrderNumberField = value;
            }
        }
        
        public string claimNumber {
            get {
                return this.claimNumberField;
            }
            set {
                this.claimNumberField = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public QuoteStatus documentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentStatusSpecified {
            get {
                return this.documentStatusFieldSpecified;
            }
            set {
                this.documentStatusFieldSpecified = value;
            }
        }
        
        public string quoteExternalId {
            get {
                return this.quoteExternalIdField;
            }
            set {
                this.quoteExternalIdField = value;
            }
        }
    }
}
