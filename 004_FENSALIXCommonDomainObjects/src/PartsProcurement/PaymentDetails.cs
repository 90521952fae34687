using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/invoice")]
    public class PaymentDetails
    {

        private InvoicePaymentType paymentOptionField;

        private string paymentTermsField;

        private string payToNameField;

        private Location payToAddressField;

        private Phone[] payToPhoneNumbersField;

        public InvoicePaymentType paymentOption
        {

            get
            {

                return this.paymentOptionField;

            }

            set
            {

                this.paymentOptionField = value;

            }

        }



        public string paymentTerms
        {

            get
            {

                return this.paymentTermsField;

            }

            set
            {

                this.paymentTermsField = value;

            }

        }



        public string payToName
        {

            get
            {

                return this.payToNameField;

            }

            set
            {

                this.payToNameField = value;

            }

        }



        public Location payToAddress
        {

            get
            {

                return this.payToAddressField;

            }

            set
            {

                this.payToAddressField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute("payToPhoneNumbers")]

        public Phone[] payToPhoneNumbers
        {

            get
            {

                return this.payToPhoneNumbersField;

            }

            set
            {

                this.payToPhoneNumbersField = value;

            }

        }

    }
}
