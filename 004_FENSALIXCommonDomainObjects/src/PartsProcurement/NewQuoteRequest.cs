using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NewQuoteRequest : ProcurementRequest
    {

        private Quote quoteField;

        private SupplierRelationship[] buyerSellerRelationListField;

        private SupplierIdentifiers[] filterBySupplierField;

        private PartTypeCode[] partFilterField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://services.partsportal.example/procurement/quote")]

        public Quote Quote
        {

            get
            {

                return this.quoteField;

            }

            set
            {

                this.quoteField = value;

            }

        }



        [System.Xml.Serialization.XmlArrayItemAttribute("accountDetails", Namespace = "http://services.partsportal.example/procurement/common", IsNullable = false)]

        public SupplierRelationship[] buyerSellerRelationList
        {

            get
            {

                return this.buyerSellerRelationListField;

            }

            set
            {

                this.buyerSellerRelationListField = value;

            }

        }



        [System.Xml.Serialization.XmlArrayItemAttribute("supplierIdentifiers", Namespace = "http://services.partsportal.example/procurement/common", IsNullable = false)]

        public SupplierIdentifiers[] filterBySupplier
        {

            get
            {

                return this.filterBySupplierField;

            }

            set
            {

                this.filterBySupplierField = value;

            }

        }



        [System.Xml.Serialization.XmlArrayItemAttribute("partType", Namespace = "http://services.partsportal.example/procurement/common", IsNullable = false)]

        public PartTypeCode[] partFilter
        {

            get
            {

                return this.partFilterField;

            }

            set
            {

                this.partFilterField = value;

            }

        }

    }
}
