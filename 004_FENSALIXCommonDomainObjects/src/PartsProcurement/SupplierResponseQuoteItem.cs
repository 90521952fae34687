namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/quote")]
    public partial class SupplierResponseQuoteItem {
        
        private long quoteItemIdField;
        
        private bool quoteItemIdFieldSpecified;
        
        private long respQuoteItemIdField;
        
        private bool respQuoteItemIdFieldSpecified;
        
        private int lineNumberField;
        
        private bool lineNumberFieldSpecified;
        
        private int sequenceNumberField;
        
        private bool sequenceNumberFieldSpecified;
        
        private string oemPartNumberField;
        
        private string partDescriptionField;
        
        private PartTypeCode partTypeField;
        
        private string apsPartTypeField;
        
        private string stockNumberField;
        
        private string stockDescriptionField;
        
        private string drpField;
        
        private AfterMarketPartAttributes afterMarketPartDetailsField;
        
        private RecycledPartAttributes recycledPartDetailsField;
        
        private DeliveryMethodType deliveryMethodField;
        
        private bool deliveryMethodFieldSpecified;
        
        private string thumbnailImageURLField;
        
        private ImageURLType[] imageUrlField;
        
        private int respQuoteQtyField;
        
        private bool respQuoteQtyFieldSpecified;
        
        private System.DateTime respExpDeliveryDtField;
        
        private bool respExpDeliveryDtFieldSpecified;
        
        private int serviceDaysField;
        
        private bool serviceDaysFieldSpecified;
        
        private string commentsField;
        
        private double listPriceField;
        
        private bool listPriceFieldSpecified;
        
        private double netPriceField;
        
        private bool netPriceFieldSpecified;
        
        private AdditionalChargesType additionalChargesField;
        
        private PartAvailability partAvailabilityField;
        
        private string shippableField;
        
        private string locationIdField;
        
        private string referenceField1Field;
        
        private string referenceField2Field;
        
        private string referenceField3Field;
        
        private string referenceField4Field;
        
        private string referenceField5Field;
        
        public SupplierResponseQuoteItem() {
            this.shippableField = "Y";
        }
        
        /// <remarks/>
        public long quoteItemId {
            get {
                return this.quoteItemIdField;
            }
            set {
                this.quoteItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quoteItemIdSpecified {
            get {
                return this.quoteItemIdFieldSpecified;
            }
            set {
                this.quoteItemIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long respQuoteItemId {
            get {
                return this.respQuoteItemIdField;
            }
            set {
                this.respQuoteItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool respQuoteItemIdSpecified {
            get {
                return this.respQuoteItemIdFieldSpecified;
            }
            set {
                this.respQuoteItemIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineNumberSpecified {
            get {
                return this.lineNumberFieldSpecified;
            }
            set {
                this.lineNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sequenceNumberSpecified {
            get {
                return this.sequenceNumberFieldSpecified;
            }
            set {
                this.sequenceNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string oemPartNumber {
            get {
                return this.oemPartNumberField;
            }
            set {
                this.oemPartNumberField = value;
            }
        }
        
        /// <remarks/>
        public string partDescription {
            get {
                return this.partDescriptionField;
            }
            set {
                this.partDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public PartTypeCode partType {
            get {
                return this.partTypeField;
            }
            set {
                this.partTypeField = value;
            }
        }
        
        /// <remarks/>
        public string apsPartType {
            get {
                return this.apsPartTypeField;
            }
            set {
                this.apsPartTypeField = value;
            }
        }
        
        /// <remarks/>
        public string stockNumber {
            get {
                return this.stockNumberField;
            }
            set {
                this.stockNumberField = value;
            }
        }
        
        /// <remarks/>
        public string stockDescription {
            get {
                return this.stockDescriptionField;
            }
            set {
                this.stockDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string drp {
            get {
                return this.drpField;
            }
            set {
                this.drpField = value;
            }
        }
        
        /// <remarks/>
        public AfterMarketPartAttributes afterMarketPartDetails {
            get {
                return this.afterMarketPartDetailsField;
            }
            set {
                this.afterMarketPartDetailsField = value;
            }
        }
        
        /// <remarks/>
        public RecycledPartAttributes recycledPartDetails {
            get {
                return this.recycledPartDetailsField;
            }
            set {
                this.recycledPartDetailsField = value;
            }
        }
        
        /// <remarks/>
        public DeliveryMethodType deliveryMethod {
            get {
                return this.deliveryMethodField;
            }
            set {
                this.deliveryMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryMethodSpecified {
            get {
                return this.deliveryMethodFieldSpecified;
            }
            set {
                this.deliveryMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string thumbnailImageURL {
            get {
                return this.thumbnailImageURLField;
            }
            set {
                this.thumbnailImageURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imageUrl")]
        public ImageURLType[] imageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        /// <remarks/>
        public int respQuoteQty {
            get {
                return this.respQuoteQtyField;
            }
            set {
                this.respQuoteQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool respQuoteQtySpecified {
            get {
                return this.respQuoteQtyFieldSpecified;
            }
            set {
                this.respQuoteQtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime respExpDeliveryDt {
            get {
                return this.respExpDeliveryDtField;
            }
            set {
                this.respExpDeliveryDtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool respExpDeliveryDtSpecified {
            get {
                return this.respExpDeliveryDtFieldSpecified;
            }
            set {
                this.respExpDeliveryDtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int serviceDays {
            get {
                return this.serviceDaysField;
            }
            set {
                this.serviceDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceDaysSpecified {
            get {
                return this.serviceDaysFieldSpecified;
            }
            set {
                this.serviceDaysFieldSpecified = value;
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
        public double listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listPriceSpecified {
            get {
                return this.listPriceFieldSpecified;
            }
            set {
                this.listPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double netPrice {
            get {
                return this.netPriceField;
            }
            set {
                this.netPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netPriceSpecified {
            get {
                return this.netPriceFieldSpecified;
            }
            set {
                this.netPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AdditionalChargesType additionalCharges {
            get {
                return this.additionalChargesField;
            }
            set {
                this.additionalChargesField = value;
            }
        }
        
        /// <remarks/>
        public PartAvailability partAvailability {
            get {
                return this.partAvailabilityField;
            }
            set {
                this.partAvailabilityField = value;
            }
        }
        
        /// <remarks/>
        public string shippable {
            get {
                return this.shippableField;
            }
            set {
                this.shippableField = value;
            }
        }
        
        /// <remarks/>
        public string locationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        /// <remarks/>
        public string referenceField1 {
            get {
                return this.referenceField1Field;
            }
            set {
                this.referenceField1Field = value;
            }
        }
        
        /// <remarks/>
        public string referenceField2 {
            get {
                return this.referenceField2Field;
            }
            set {
                this.referenceField2Field = value;
            }
        }
        
        /// <remarks/>
        public string referenceField3 {
            get {
                return this.referenceField3Field;
            }
            set {
                this.referenceField3Field = value;
            }
        }
        
        /// <remarks/>
        public string referenceField4 {
            get {
                return this.referenceField4Field;
            }
            set {
                this.referenceField4Field = value;
            }
        }
        
        /// <remarks/>
        public string referenceField5 {
            get {
                return this.referenceField5Field;
            }
            set {
                this.referenceField5Field = value;
            }
        }
    }
}
