namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RepairFacility
    {
        private string locationNumberField;

        private string repairFacilityNameField;

        private Location repairFacilityAddressField;

        private Phone[] phoneNumbersField;

        private Company repairFacilityCompanyField;

        private long repairFacilityIDField;

        private bool repairFacilityIDFieldSpecified;


        /// <remarks/>
        public string locationNumber
        {
            get
            {
                return this.locationNumberField;
            }
            set
            {
                this.locationNumberField = value;
            }
        }

        /// <remarks/>
        public string repairFacilityName
        {
            get
            {
                return this.repairFacilityNameField;
            }
            set
            {
                this.repairFacilityNameField = value;
            }
        }

        /// <remarks/>
        public Location repairFacilityAddress
        {
            get
            {
                return this.repairFacilityAddressField;
            }
            set
            {
                this.repairFacilityAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("phoneNumbers")]
        public Phone[] phoneNumbers
        {
            get
            {
                return this.phoneNumbersField;
            }
            set
            {
                this.phoneNumbersField = value;
            }
        }

        /// <remarks/>
        public Company repairFacilityCompany
        {
            get
            {
                return this.repairFacilityCompanyField;
            }
            set
            {
                this.repairFacilityCompanyField = value;
            }
        }

        /// <remarks/>
        public long repairFacilityID
        {
            get
            {
                return this.repairFacilityIDField;
            }
            set
            {
                this.repairFacilityIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repairFacilityIDSpecified
        {
            get
            {
                return this.repairFacilityIDFieldSpecified;
            }
            set
            {
                this.repairFacilityIDFieldSpecified = value;
            }
        }
    }
}
