namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class customerSaveResult : abstractCustomerResult {
        
        private customerParty customerPartyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerParty customerParty {
            get {
                return this.customerPartyField;
            }
            set {
                this.customerPartyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class customerNumberResult : abstractCustomerResult {
        
        private string customerNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string customerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class userId {
        
        private string userId1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userId1 {
            get {
                return this.userId1Field;
            }
            set {
                this.userId1Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class dealerId {
        
        private string dealerId1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dealerId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dealerId1 {
            get {
                return this.dealerId1Field;
            }
            set {
                this.dealerId1Field = value;
            }
        }
    }
}
