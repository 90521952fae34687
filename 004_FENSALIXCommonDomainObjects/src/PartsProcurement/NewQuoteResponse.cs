using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NewQuoteResponse : ProcurementResponse
    {

        private QuoteIdentifier quoteIdentifierField;

        private int[] pollingSequenceField;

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



        [System.Xml.Serialization.XmlArrayItemAttribute("value", IsNullable = false)]

        public int[] pollingSequence
        {

            get
            {

                return this.pollingSequenceField;

            }

            set
            {

                this.pollingSequenceField = value;

            }

        }

    }
}
