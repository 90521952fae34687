using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class PartWarranty
    {

        private string warrantyTypeField;

        private string warrantyLengthField;

        private string warrantyDescField;

        private double warrantyPriceField;

        private bool warrantyPriceFieldSpecified;

        public string warrantyType
        {

            get
            {

                return this.warrantyTypeField;

            }

            set
            {

                this.warrantyTypeField = value;

            }

        }



        public string warrantyLength
        {

            get
            {

                return this.warrantyLengthField;

            }

            set
            {

                this.warrantyLengthField = value;

            }

        }



        public string warrantyDesc
        {

            get
            {

                return this.warrantyDescField;

            }

            set
            {

                this.warrantyDescField = value;

            }

        }



        public double warrantyPrice
        {

            get
            {

                return this.warrantyPriceField;

            }

            set
            {

                this.warrantyPriceField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool warrantyPriceSpecified
        {

            get
            {

                return this.warrantyPriceFieldSpecified;

            }

            set
            {

                this.warrantyPriceFieldSpecified = value;

            }

        }

    }
}
