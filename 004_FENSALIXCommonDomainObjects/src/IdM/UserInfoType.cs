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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.mycccportal.com/IdM/user")]
    [System.Xml.Serialization.XmlRootAttribute("UserInfo", Namespace="http://services.mycccportal.com/IdM/user", IsNullable=false)]
    public class UserInfoType {
        
        /// <remarks/>
        public string LoginID {
            get;
            set;
        }
        
        /// <remarks/>
        public bool Enabled {
            get;
            set;
        }
        
        /// <remarks/>
        public PersonName Name {
            get;
            set;
        }
        
        /// <remarks/>
        public long CompanyID {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.mycccportal.com/SOA/commontypes", IsNullable=false)]
        public FENSALIX.Common.DomainObjects.IdM.Communications[] CommunicationsList {
            get;
            set;
        }
        
        /// <remarks/>
        public string JobTitle {
            get;
            set;
        }
        
        /// <remarks/>
        public ExtensionData ExtensionData {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get;
            set;
        }
    }
}
