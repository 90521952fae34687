namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/po")]
    public class poResponse {
        private string commentsField;
        
        private string supplierPONumberField;
        
        private POStatus poResponseStatusField;
        
        private bool poResponseStatusFieldSpecified;
        
        private double respFreightAmountField;
        
        private bool respFreightAmountFieldSpecified;
        
        private double respTaxAmountField;
        
        private bool respTaxAmountFieldSpecified;
        
        private double totalRespPoPriceField;
        
        private bool totalRespPoPriceFieldSpecified;
        
        private long totalRespPoQtyField;
        
        private bool totalRespPoQtyFieldSpecified;
        
        private PoItemResponse[] listPOItemResponseField;
        
        private ShippingLocation[] shipFromLocationField;
        
        private string aroVendorCodeField;
        
        private string aroDealerCodeField;
        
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
        public string supplierPONumber {
            get {
                return this.supplierPONumberField;
            }
            set {
                this.supplierPONumberField = value;
            }
        }
        
        /// <remarks/>
        public POStatus poResponseStatus {
            get {
                return this.poResponseStatusField;
            }
            set {
                this.poResponseStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poResponseStatusSpecified {
            get {
                return this.poResponseStatusFieldSpecified;
            }
            set {
                this.poResponseStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double respFreightAmount {
            get {
                return this.respFreightAmountField;
            }
            set {
                this.respFreightAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool respFreightAmountSpecified {
            get {
                return this.respFreightAmountFieldSpecified;
            }
            set {
                this.respFreightAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double respTaxAmount {
            get {
                return this.respTaxAmountField;
            }
            set {
                this.respTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool respTaxAmountSpecified {
            get {
                return this.respTaxAmountFieldSpecified;
            }
            set {
                this.respTaxAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double totalRespPoPrice {
            get {
                return this.totalRespPoPriceField;
            }
            set {
                this.totalRespPoPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalRespPoPriceSpecified {
            get {
                return this.totalRespPoPriceFieldSpecified;
            }
            set {
                this.totalRespPoPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long totalRespPoQty {
            get {
                return this.totalRespPoQtyField;
            }
            set {
                this.totalRespPoQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalRespPoQtySpecified {
            get {
                return this.totalRespPoQtyFieldSpecified;
            }
            set {
                this.totalRespPoQtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("listPOItemResponse", IsNullable=true)]
        public PoItemResponse[] listPOItemResponse {
            get {
                return this.listPOItemResponseField;
            }
            set {
                this.listPOItemResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("shipFromLocation")]
        public ShippingLocation[] shipFromLocation {
            get {
                return this.shipFromLocationField;
            }
            set {
                this.shipFromLocationField = value;
            }
        }
        
        /// <remarks/>
        public string aroVendorCode {
            get {
                return this.aroVendorCodeField;
            }
            set {
                this.aroVendorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string aroDealerCode {
            get {
                return this.aroDealerCodeField;
            }
            set {
                this.aroDealerCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public class PORetryRequest : ProcurementRequest {
        
        private PurchaseOrderIdentifier purchaseOrderIdentifierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://services.partsportal.example/procurement/po")]
        public PurchaseOrderIdentifier PurchaseOrderIdentifier {
            get {
                return this.purchaseOrderIdentifierField;
            }
            set {
                this.purchaseOrderIdentifierField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public class PORetryResponse : ProcurementResponse {
        
        private PurchaseOrderIdentifier purchaseOrderIdentifierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://services.partsportal.example/procurement/po")]
        public PurchaseOrderIdentifier PurchaseOrderIdentifier {
            get {
                return this.purchaseOrderIdentifierField;
            }
            set {
                this.purchaseOrderIdentifierField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public class POStatusRequest : ProcurementRequest {
        
        private PurchaseOrderIdentifier purchaseOrderIdentifierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://services.partsportal.example/procurement/po")]
        public PurchaseOrderIdentifier PurchaseOrderIdentifier {
            get {
                return this.purchaseOrderIdentifierField;
            }
            set {
                this.purchaseOrderIdentifierField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
    public class POStatusResponse : ProcurementResponse {
        
        private PurchaseOrderIdentifier purchaseOrderIdentifierField;
        
        private ProcessingStatus statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://services.partsportal.example/procurement/po")]
        public PurchaseOrderIdentifier PurchaseOrderIdentifier {
            get {
                return this.purchaseOrderIdentifierField;
            }
            set {
                this.purchaseOrderIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
