namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/quote")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuoteLineDetails
    {

        private PartTypeCode partTypeField;

        private string partNumberField;

        private int lineNumberField;

        private long quoteItemIdField;

        private bool quoteItemIdFieldSpecified;

        private bool isCriticalField;

        private bool isCriticalFieldSpecified;

        private string descriptionField;

        private string groupDescField;

        private string subGroupDescField;

        private LocationTypeCode locationField;

        private bool locationFieldSpecified;

        private SideTypeCode sideField;

        private bool sideFieldSpecified;

        private string stockNumberField;

        private int quoteQtyField;

        private bool quoteQtyFieldSpecified;

        private double listPriceField;

        private bool listPriceFieldSpecified;

        private double netPriceField;

        private bool netPriceFieldSpecified;

        private AdditionalChargesType additionalChargesField;

        private string commentsField;

        private System.DateTime deliveryDateField;

        private bool deliveryDateFieldSpecified;

        private AfterMarketPartAttributes afterMarketPartDetailsField;

        private RecycledPartAttributes recycledPartDetailsField;

        private string motorGroupField;

        private string motorSubGroupField;

        private long motorComponentField;

        private bool motorComponentFieldSpecified;

        private string motorAttachmentField;

        private string motorPositionField;

        private string motorLocationField;

        private int fensalixPartNumberField;

        private bool fensalixPartNumberFieldSpecified;

        private string catalogueNumberField;

        /// <remarks/>
        public PartTypeCode partType
        {
            get
            {
                return this.partTypeField;
            }
            set
            {
                this.partTypeField = value;
            }
        }

        /// <remarks/>
        public string partNumber
        {
            get
            {
                return this.partNumberField;
            }
            set
            {
                this.partNumberField = value;
            }
        }

        /// <remarks/>
        public int lineNumber
        {
            get
            {
                return this.lineNumberField;
            }
            set
            {
                this.lineNumberField = value;
            }
        }

        /// <remarks/>
        public long quoteItemId
        {
            get
            {
                return this.quoteItemIdField;
            }
            set
            {
                this.quoteItemIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quoteItemIdSpecified
        {
            get
            {
                return this.quoteItemIdFieldSpecified;
            }
            set
            {
                this.quoteItemIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isCritical
        {
            get
            {
                return this.isCriticalField;
            }
            set
            {
                this.isCriticalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCriticalSpecified
        {
            get
            {
                return this.isCriticalFieldSpecified;
            }
            set
            {
                this.isCriticalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string groupDesc
        {
            get
            {
                return this.groupDescField;
            }
            set
            {
                this.groupDescField = value;
            }
        }

        /// <remarks/>
        public string subGroupDesc
        {
            get
            {
                return this.subGroupDescField;
            }
            set
            {
                this.subGroupDescField = value;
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

        /// <remarks/>
        public string stockNumber
        {
            get
            {
                return this.stockNumberField;
            }
            set
            {
                this.stockNumberField = value;
            }
        }

        /// <remarks/>
        public int quoteQty
        {
            get
            {
                return this.quoteQtyField;
            }
            set
            {
                this.quoteQtyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quoteQtySpecified
        {
            get
            {
                return this.quoteQtyFieldSpecified;
            }
            set
            {
                this.quoteQtyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double listPrice
        {
            get
            {
                return this.listPriceField;
            }
            set
            {
                this.listPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listPriceSpecified
        {
            get
            {
                return this.listPriceFieldSpecified;
            }
            set
            {
                this.listPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double netPrice
        {
            get
            {
                return this.netPriceField;
            }
            set
            {
                this.netPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netPriceSpecified
        {
            get
            {
                return this.netPriceFieldSpecified;
            }
            set
            {
                this.netPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AdditionalChargesType additionalCharges
        {
            get
            {
                return this.additionalChargesField;
            }
            set
            {
                this.additionalChargesField = value;
            }
        }

        /// <remarks/>
        public string comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime deliveryDate
        {
            get
            {
                return this.deliveryDateField;
            }
            set
            {
                this.deliveryDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryDateSpecified
        {
            get
            {
                return this.deliveryDateFieldSpecified;
            }
            set
            {
                this.deliveryDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AfterMarketPartAttributes afterMarketPartDetails
        {
            get
            {
                return this.afterMarketPartDetailsField;
            }
            set
            {
                this.afterMarketPartDetailsField = value;
            }
        }

        /// <remarks/>
        public RecycledPartAttributes recycledPartDetails
        {
            get
            {
                return this.recycledPartDetailsField;
            }
            set
            {
                this.recycledPartDetailsField = value;
            }
        }

        /// <remarks/>
        public string motorGroup
        {
            get
            {
                return this.motorGroupField;
            }
            set
            {
                this.motorGroupField = value;
            }
        }

        /// <remarks/>
        public string motorSubGroup
        {
            get
            {
                return this.motorSubGroupField;
            }
            set
            {
                this.motorSubGroupField = value;
            }
        }

        /// <remarks/>
        public long motorComponent
        {
            get
            {
                return this.motorComponentField;
            }
            set
            {
                this.motorComponentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool motorComponentSpecified
        {
            get
            {
                return this.motorComponentFieldSpecified;
            }
            set
            {
                this.motorComponentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string motorAttachment
        {
            get
            {
                return this.motorAttachmentField;
            }
            set
            {
                this.motorAttachmentField = value;
            }
        }

        /// <remarks/>
        public string motorPosition
        {
            get
            {
                return this.motorPositionField;
            }
            set
            {
                this.motorPositionField = value;
            }
        }

        /// <remarks/>
        public string motorLocation
        {
            get
            {
                return this.motorLocationField;
            }
            set
            {
                this.motorLocationField = value;
            }
        }

        /// <remarks/>
        public int fensalixPartNumber
        {
            get
            {
                return this.fensalixPartNumberField;
            }
            set
            {
                this.fensalixPartNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fensalixPartNumberSpecified
        {
            get
            {
                return this.fensalixPartNumberFieldSpecified;
            }
            set
            {
                this.fensalixPartNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string catalogueNumber
        {
            get
            {
                return this.catalogueNumberField;
            }
            set
            {
                this.catalogueNumberField = value;
            }
        }
    }
}
