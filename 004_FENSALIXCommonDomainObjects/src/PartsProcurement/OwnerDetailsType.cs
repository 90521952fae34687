using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class OwnerDetailsType
    {

        private string ownerFstNmField;

        private string ownerLastNmField;

        private string ownerCompanyNmField;

        private Location ownerAddressField;

        private Phone[] ownerPhonesField;

        public string ownerFstNm
        {

            get
            {

                return this.ownerFstNmField;

            }

            set
            {

                this.ownerFstNmField = value;

            }

        }



        public string ownerLastNm
        {

            get
            {

                return this.ownerLastNmField;

            }

            set
            {

                this.ownerLastNmField = value;

            }

        }



        public string ownerCompanyNm
        {

            get
            {

                return this.ownerCompanyNmField;

            }

            set
            {

                this.ownerCompanyNmField = value;

            }

        }



        public Location ownerAddress
        {

            get
            {

                return this.ownerAddressField;

            }

            set
            {

                this.ownerAddressField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute("ownerPhones")]

        public Phone[] ownerPhones
        {

            get
            {

                return this.ownerPhonesField;

            }

            set
            {

                this.ownerPhonesField = value;

            }

        }

    }
}
