namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
    public class RecycledPartAttributes
    {

        private string partGUIDField;

        private InterchangeDetailsType interchangeDetailsField;

        private Vehicle vehicleInfoField;

        private string partGradeField;

        private string partConditionField;

        private string damageCode1Field;

        private string damageCode2Field;

        private string assemblyIndicatorField;

        private string fitmentField;

        private double? coreChargeField;

        private bool coreChargeFieldSpecified;

        private long? partMileageField;

        private bool partMileageFieldSpecified;

        private string partYearField;

        private PartWarranty warrantyTypeField;

        private LocationTypeCode locationField;

        private bool locationFieldSpecified;

        private SideTypeCode sideField;

        private bool sideFieldSpecified;

        /// <remarks/>
        public string partGUID
        {
            get
            {
                return this.partGUIDField;
            }
            set
            {
                this.partGUIDField = value;
            }
        }

        /// <remarks/>
        public InterchangeDetailsType interchangeDetails
        {
            get
            {
                return this.interchangeDetailsField;
            }
            set
            {
                this.interchangeDetailsField = value;
            }
        }

        /// <remarks/>
        public Vehicle vehicleInfo
        {
            get
            {
                return this.vehicleInfoField;
            }
            set
            {
                this.vehicleInfoField = value;
            }
        }

        /// <remarks/>
        public string partGrade
        {
            get
            {
                return this.partGradeField;
            }
            set
            {
                this.partGradeField = value;
            }
        }

        /// <remarks/>
        public string partCondition
        {
            get
            {
                return this.partConditionField;
            }
            set
            {
                this.partConditionField = value;
            }
        }

        /// <remarks/>
        public string damageCode1
        {
            get
            {
                return this.damageCode1Field;
            }
            set
            {
                this.damageCode1Field = value;
            }
        }

        /// <remarks/>
        public string damageCode2
        {
            get
            {
                return this.damageCode2Field;
            }
            set
            {
                this.damageCode2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string assemblyIndicator
        {
            get
            {
                return this.assemblyIndicatorField;
            }
            set
            {
                this.assemblyIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fitment
        {
            get
            {
                return this.fitmentField;
            }
            set
            {
                this.fitmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public double? coreCharge
        {
            get
            {
                return this.coreChargeField;
            }
            set
            {
                this.coreChargeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool coreChargeSpecified
        {
            get
            {
                return this.coreChargeFieldSpecified;
            }
            set
            {
                this.coreChargeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public long? partMileage
        {
            get
            {
                return this.partMileageField;
            }
            set
            {
                this.partMileageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partMileageSpecified
        {
            get
            {
                return this.partMileageFieldSpecified;
            }
            set
            {
                this.partMileageFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string partYear
        {
            get
            {
                return this.partYearField;
            }
            set
            {
                this.partYearField = value;
            }
        }

        /// <remarks/>
        public PartWarranty warrantyType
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

        /// <remarks/>
        public LocationTypeCode location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationSpecified
        {
            get
            {
                return this.locationFieldSpecified;
            }
            set
            {
                this.locationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SideTypeCode side
        {
            get
            {
                return this.sideField;
            }
            set
            {
                this.sideField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sideSpecified
        {
            get
            {
                return this.sideFieldSpecified;
            }
            set
            {
                this.sideFieldSpecified = value;
            }
        }
    }
}
