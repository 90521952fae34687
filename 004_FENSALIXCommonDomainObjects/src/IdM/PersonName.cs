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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.mycccportal.com/SOA/commontypes")]
    public class PersonName {
        
        /// <remarks/>
        public string NamePrefix {
            get;
            set;
        }
        
        /// <remarks/>
        public string FirstName {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MiddleName")]
        public string[] MiddleName {
            get;
            set;
        }
        
        /// <remarks/>
        public string LastName {
            get;
            set;
        }
        
        /// <remarks/>
        public string NameSuffix {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DisplayName")]
        public string[] DisplayName {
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
