using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class PersonName
    {

        private string firstNameField;

        private string lastNameField;

        private string middleNameField;

        private string titleField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string firstName
        {

            get
            {

                return this.firstNameField;

            }

            set
            {

                this.firstNameField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string lastName
        {

            get
            {

                return this.lastNameField;

            }

            set
            {

                this.lastNameField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string middleName
        {

            get
            {

                return this.middleNameField;

            }

            set
            {

                this.middleNameField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string title
        {

            get
            {

                return this.titleField;

            }

            set
            {

                this.titleField = value;

            }

        }

    }
}
