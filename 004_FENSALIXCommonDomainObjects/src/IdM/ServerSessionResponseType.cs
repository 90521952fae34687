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
    [System.Xml.Serialization.XmlRootAttribute("ServerSessionResponse", Namespace="http://services.mycccportal.com/IdM/logon", IsNullable=false)]
    public class ServerSessionResponseType {
    }
}
