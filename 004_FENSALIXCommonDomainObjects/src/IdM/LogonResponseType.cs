namespace FENSALIX.Common.DomainObjects.IdM {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.mycccportal.com/IdM/logon")]
    [System.Xml.Serialization.XmlRootAttribute("LogonResponse", Namespace="http://services.mycccportal.com/IdM/logon", IsNullable=false)]
    public class LogonResponseType {
        
        private UserInfoType userInfoField;
        
        private CompanyInfoType companyInfoField;
        
        private ExtensionData extensionDataField;
        
        private int daysUntilPasswordExpiryField;
        
        private bool daysUntilPasswordExpiryFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public UserInfoType UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }
        
        /// <remarks/>
        public CompanyInfoType CompanyInfo {
            get {
                return this.companyInfoField;
            }
            set {
                this.companyInfoField = value;
            }
        }
        
        /// <remarks/>
        public ExtensionData ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        public int DaysUntilPasswordExpiry {
            get {
                return this.daysUntilPasswordExpiryField;
            }
            set {
                this.daysUntilPasswordExpiryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysUntilPasswordExpirySpecified {
            get {
                return this.daysUntilPasswordExpiryFieldSpecified;
            }
            set {
                this.daysUntilPasswordExpiryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
