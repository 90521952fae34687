using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class Location
    {

        private string streetAddressField;

        private string streetAddress2Field;

        private string cityField;

        private string countyField;

        private string stateCodeField;

        private string zipField;

        private string countryCodeField;

        private string webAddressField;

        private string primaryEmailField;

        public string streetAddress
        {

            get
            {

                return this.streetAddressField;

            }

            set
            {

                this.streetAddressField = value;

            }

        }



        public string streetAddress2
        {

            get
            {

                return this.streetAddress2Field;

            }

            set
            {

                this.streetAddress2Field = value;

            }

        }



        public string city
        {

            get
            {

                return this.cityField;

            }

            set
            {

                this.cityField = value;

            }

        }



        public string county
        {

            get
            {

                return this.countyField;

            }

            set
            {

                this.countyField = value;

            }

        }



        public string stateCode
        {

            get
            {

                return this.stateCodeField;

            }

            set
            {

                this.stateCodeField = value;

            }

        }



        public string zip
        {

            get
            {

                return this.zipField;

            }

            set
            {

                this.zipField = value;

            }

        }



        public string countryCode
        {

            get
            {

                return this.countryCodeField;

            }

            set
            {

                this.countryCodeField = value;

            }

        }



        public string webAddress
        {

            get
            {

                return this.webAddressField;

            }

            set
            {

                this.webAddressField = value;

            }

        }



        public string primaryEmail
        {

            get
            {

                return this.primaryEmailField;

            }

            set
            {

                this.primaryEmailField = value;

            }

        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]

    [System.SerializableAttribute()]

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]

    [System.Diagnostics.DebuggerStepThroughAttribute()]

    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public class NewPORequest : ProcurementRequest
    {

        private PurchaseOrder purchaseOrderField;



        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://services.partsportal.example/procurement/po")]

        public PurchaseOrder PurchaseOrder
        {

            get
            {

                return this.purchaseOrderField;

            }

            set
            {

                this.purchaseOrderField = value;

            }

        }

    }
}
