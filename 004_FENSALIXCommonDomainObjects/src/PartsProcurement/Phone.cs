using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class Phone
    {

        private long phoneIdField;

        private bool phoneIdFieldSpecified;

        private PhoneTypes phoneTypeField;

        private bool phoneTypeFieldSpecified;

        private string phoneNumberField;

        private string phoneExtensionField;

        public long phoneId
        {

            get
            {

                return this.phoneIdField;

            }

            set
            {

                this.phoneIdField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool phoneIdSpecified
        {

            get
            {

                return this.phoneIdFieldSpecified;

            }

            set
            {

                this.phoneIdFieldSpecified = value;

            }

        }



        public PhoneTypes phoneType
        {

            get
            {

                return this.phoneTypeField;

            }

            set
            {

                this.phoneTypeField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool phoneTypeSpecified
        {

            get
            {

                return this.phoneTypeFieldSpecified;

            }

            set
            {

                this.phoneTypeFieldSpecified = value;

            }

        }



        public string phoneNumber
        {

            get
            {

                return this.phoneNumberField;

            }

            set
            {

                this.phoneNumberField = value;

            }

        }



        public string phoneExtension
        {

            get
            {

                return this.phoneExtensionField;

            }

            set
            {

                this.phoneExtensionField = value;

            }

        }

    }
}
