namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsRepairOrderMLSExtractPIP {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-servicesales")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dmotorworks.com/pip-extract-servicesales", IsNullable=true)]
    public partial class ServiceSales {
        
        private ServiceSalesServiceSalesMLSOpen[] serviceSalesMLSOpenField;
        
        private sbyte errorCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceSalesMLSOpen")]
        public ServiceSalesServiceSalesMLSOpen[] ServiceSalesMLSOpen {
            get {
                return this.serviceSalesMLSOpenField;
            }
            set {
                this.serviceSalesMLSOpenField = value;
            }
        }
        
        /// <remarks/>
        public sbyte ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-servicesales")]
    public partial class ServiceSalesServiceSalesMLSOpen {
        
        private string pOCreateDateField;
        
        private string feeIDField;
        
        private string pOLineIDField;
        
        private string hostItemIDField;
        
        private string laborTypeField;
        
        private string opCodeField;
        
        private string opCodeDescriptionField;
        
        private string failureCodeField;
        
        private string miscCostField;
        
        private string miscSaleField;
        
        private string saleCompanyField;
        
        private string debitCompanyField;
        
        private string sourceCompanyField;
        
        private string mLSTypeField;
        
        private string saleAccountField;
        
        private string pickItemIDField;
        
        private string rONumberField;
        
        private string vehIDField;
        
        private string saleControlField;
        
        private string errorLevelField;
        
        private string errorMessageField;
        
        private string debitAccountField;
        
        private string debitControlField;
        
        private string journalField;
        
        private string lineCodeField;
        
        private string pONumberField;
        
        /// <remarks/>
        public string POCreateDate {
            get {
                return this.pOCreateDateField;
            }
            set {
                this.pOCreateDateField = value;
            }
        }
        
        /// <remarks/>
        public string FeeID {
            get {
                return this.feeIDField;
            }
            set {
                this.feeIDField = value;
            }
        }
        
        /// <remarks/>
        public string POLineID {
            get {
                return this.pOLineIDField;
            }
            set {
                this.pOLineIDField = value;
            }
        }
        
        /// <remarks/>
        public string HostItemID {
            get {
                return this.hostItemIDField;
            }
            set {
                this.hostItemIDField = value;
            }
        }
        
        /// <remarks/>
        public string LaborType {
            get {
                return this.laborTypeField;
            }
            set {
                this.laborTypeField = value;
            }
        }
        
        /// <remarks/>
        public string OpCode {
            get {
                return this.opCodeField;
            }
            set {
                this.opCodeField = value;
            }
        }
        
        /// <remarks/>
        public string OpCodeDescription {
            get {
                return this.opCodeDescriptionField;
            }
            set {
                this.opCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string FailureCode {
            get {
                return this.failureCodeField;
            }
            set {
                this.failureCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MiscCost {
            get {
                return this.miscCostField;
            }
            set {
                this.miscCostField = value;
            }
        }
        
        /// <remarks/>
        public string MiscSale {
            get {
                return this.miscSaleField;
            }
            set {
                this.miscSaleField = value;
            }
        }
        
        /// <remarks/>
        public string SaleCompany {
            get {
                return this.saleCompanyField;
            }
            set {
                this.saleCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string DebitCompany {
            get {
                return this.debitCompanyField;
            }
            set {
                this.debitCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string SourceCompany {
            get {
                return this.sourceCompanyField;
            }
            set {
                this.sourceCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string MLSType {
            get {
                return this.mLSTypeField;
            }
            set {
                this.mLSTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SaleAccount {
            get {
                return this.saleAccountField;
            }
            set {
                this.saleAccountField = value;
            }
        }
        
        /// <remarks/>
        public string PickItemID {
            get {
                return this.pickItemIDField;
            }
            set {
                this.pickItemIDField = value;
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
        public string VehID {
            get {
                return this.vehIDField;
            }
            set {
                this.vehIDField = value;
            }
        }
        
        /// <remarks/>
        public string SaleControl {
            get {
                return this.saleControlField;
            }
            set {
                this.saleControlField = value;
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
        public string DebitAccount {
            get {
                return this.debitAccountField;
            }
            set {
                this.debitAccountField = value;
            }
        }
        
        /// <remarks/>
        public string DebitControl {
            get {
                return this.debitControlField;
            }
            set {
                this.debitControlField = value;
            }
        }
        
        /// <remarks/>
        public string Journal {
            get {
                return this.journalField;
            }
            set {
                this.journalField = value;
            }
        }
        
        /// <remarks/>
        public string LineCode {
            get {
                return this.lineCodeField;
            }
            set {
                this.lineCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
    }
}
