#pragma warning disable 1591

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void getCustomerNumberCompletedEventHandler(object sender, getCustomerNumberCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void getCustomerNumberBulkCompletedEventHandler(object sender, getCustomerNumberBulkCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void insertCompletedEventHandler(object sender, insertCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void insertBulkCompletedEventHandler(object sender, insertBulkCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void readCompletedEventHandler(object sender, readCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void readBulkCompletedEventHandler(object sender, readBulkCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void updateCompletedEventHandler(object sender, updateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void updateBulkCompletedEventHandler(object sender, updateBulkCompletedEventArgs e);

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum privacyInd {
        
        /// <remarks/>
        ON,
        
        /// <remarks/>
        OFF,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum privacyType {
        
        /// <remarks/>
        EMAIL,
        
        /// <remarks/>
        MAIL,
        
        /// <remarks/>
        PHONE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum contactDay {
        
        /// <remarks/>
        Monday,
        
        /// <remarks/>
        Tuesday,
        
        /// <remarks/>
        Wednesday,
        
        /// <remarks/>
        Thursday,
        
        /// <remarks/>
        Friday,
        
        /// <remarks/>
        Saturday,
        
        /// <remarks/>
        Sunday,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum nameType {
        
        /// <remarks/>
        Person,
        
        /// <remarks/>
        Business,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum contactMethod {
        
        /// <remarks/>
        WorkFax,
        
        /// <remarks/>
        MainEmail,
        
        /// <remarks/>
        HomeFax,
        
        /// <remarks/>
        Mail,
        
        /// <remarks/>
        Pager,
        
        /// <remarks/>
        MainTelephone,
        
        /// <remarks/>
        DoNotContact,
        
        /// <remarks/>
        TextMessage,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum contactTimeDesc {
        
        /// <remarks/>
        OTHER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum emailDesc {
        
        /// <remarks/>
        Home,
        
        /// <remarks/>
        Work,
        
        /// <remarks/>
        Cellular,
        
        /// <remarks/>
        Vehicle,
        
        /// <remarks/>
        PDA,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        NotAvailable,
        
        /// <remarks/>
        CustomerDeclined,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum faxDesc {
        
        /// <remarks/>
        Home,
        
        /// <remarks/>
        Work,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum telephoneNumberDesc {
        
        /// <remarks/>
        Home,
        
        /// <remarks/>
        Work,
        
        /// <remarks/>
        Cellular,
        
        /// <remarks/>
        Pager,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum amPm {
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        PM,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum assigningPartyId {
        
        /// <remarks/>
        DriversLicense,
        
        /// <remarks/>
        NationalID,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum resultCode {
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        failure,
    }
}

#pragma warning restore 1591
