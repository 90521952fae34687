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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.mycccportal.com/SOA/infrastructuremessage/v1")]
    public class RoutingInfo {
        
        /// <remarks/>
        public string ApplicationName {
            get;
            set;
        }
        
        /// <remarks/>
        public string ApplicationCode {
            get;
            set;
        }
        
        /// <remarks/>
        public string ApplicationVersion {
            get;
            set;
        }
        
        /// <remarks/>
        public System.DateTime PublishTimeStamp {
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
