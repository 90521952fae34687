namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public class InterchangeDetailsType {
        
        private string interchangeGroupField;
        
        private string interchangeNumberField;
        
        private string interchangeDescField;

        public string interchangeGroup {
            get {
                return this.interchangeGroupField;
            }
            set {
                this.interchangeGroupField = value;
            }
        }

        public string interchangeNumber {
            get {
                return this.interchangeNumberField;
            }
            set {
                this.interchangeNumberField = value;
            }
        }

        public string interchangeDesc {
            get {
                return this.interchangeDescField;
            }
            set {
                this.interchangeDescField = value;
            }
        }
    }
}
