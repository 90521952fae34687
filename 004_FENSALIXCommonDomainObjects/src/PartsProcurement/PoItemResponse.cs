using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/po")]
    public class PoItemResponse
    {

        private int poLineNumberField;

        private bool poLineNumberFieldSpecified;

        private string oemNumberField;

        private string stockNumberField;

        private int backOrderQuantityField;

        private bool backOrderQuantityFieldSpecified;

        private string partDescriptionField;

        private PartTypeCode partTypeField;

        private int respPoQtyField;

        private bool respPoQtyFieldSpecified;

        private PartAvailability partAvailabilityField;

        private InterchangeDetailsType interchangeDetailsField;

        private LocationTypeCode locationField;

        private bool locationFieldSpecified;

        private SideTypeCode sideField;

        private bool sideFieldSpecified;

        private DeliveryMethodType deliveryMethodField;

        private bool deliveryMethodFieldSpecified;

        private System.DateTime respExpDeliveryDtField;

        private bool respExpDeliveryDtFieldSpecified;

        private string commentsField;

        private double listPriceField;

        private bool listPriceFieldSpecified;

        private double netPriceField;

        private bool netPriceFieldSpecified;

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

        public int poLineNumber
        {

            get
            {

                return this.poLineNumberField;

            }

            set
            {

                this.poLineNumberField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool poLineNumberSpecified
        {

            get
            {

                return this.poLineNumberFieldSpecified;

            }

            set
            {

                this.poLineNumberFieldSpecified = value;

            }

        }



        public string oemNumber
        {

            get
            {

                return this.oemNumberField;

            }

            set
            {

                this.oemNumberField = value;

            }

        }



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



        public int backOrderQuantity
        {

            get
            {

                return this.backOrderQuantityField;

            }

            set
            {

                this.backOrderQuantityField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool backOrderQuantitySpecified
        {

            get
            {

                return this.backOrderQuantityFieldSpecified;

            }

            set
            {

                this.backOrderQuantityFieldSpecified = value;

            }

        }



        public string partDescription
        {

            get
            {

                return this.partDescriptionField;

            }

            set
            {

                this.partDescriptionField = value;

            }

        }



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



        public int respPoQty
        {

            get
            {

                return this.respPoQtyField;

            }

            set
            {

                this.respPoQtyField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool respPoQtySpecified
        {

            get
            {

                return this.respPoQtyFieldSpecified;

            }

            set
            {

                this.respPoQtyFieldSpecified = value;

            }

        }



        public PartAvailability partAvailability
        {

            get
            {

                return this.partAvailabilityField;

            }

            set
            {

                this.partAvailabilityField = value;

            }

        }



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



        public DeliveryMethodType deliveryMethod
        {

            get
            {

                return this.deliveryMethodField;

            }

            set
            {

                this.deliveryMethodField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool deliveryMethodSpecified
        {

            get
            {

                return this.deliveryMethodFieldSpecified;

            }

            set
            {

                this.deliveryMethodFieldSpecified = value;

            }

        }



        public System.DateTime respExpDeliveryDt
        {

            get
            {

                return this.respExpDeliveryDtField;

            }

            set
            {

                this.respExpDeliveryDtField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool respExpDeliveryDtSpecified
        {

            get
            {

                return this.respExpDeliveryDtFieldSpecified;

            }

            set
            {

                this.respExpDeliveryDtFieldSpecified = value;

            }

        }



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
