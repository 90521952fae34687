namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public class QuoteStatusRequest : ProcurementRequest
    {

        private QuoteIdentifier quoteIdentifierField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://services.partsportal.example/procurement/quote")]
        public QuoteIdentifier QuoteIdentifier
        {
            get
            {
                return this.quoteIdentifierField;
            }
            set
            {
                this.quoteIdentifierField = value;
            }
        }
    }
}
