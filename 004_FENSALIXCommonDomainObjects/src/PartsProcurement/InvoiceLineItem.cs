using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/invoice")]
    public class InvoiceLineItem
    {

        private int orderLineNumberField;

        private bool orderLineNumberFieldSpecified;

        private int invoiceLineNumberField;

        private bool invoiceLineNumberFieldSpecified;

        private string supplierPartTypeField;

        private PartTypeCode partTypeField;

        private bool partTypeFieldSpecified;

        private string oemNumberField;

        private string partDescriptionField;

        private string stockNumberField;

        private int shippedQuantityField;

        private int backorderedQuantityField;

        private int openQuantityField;

        private bool openQuantityFieldSpecified;

        private string unitOfMeasureField;

        private double listPriceField;

        private double netPriceField;

        private double extendedPriceField;

        private string creditReasonDescriptionField;

        private string commentsField;

        private string partBrandField;

        private string supplierDesignationField;

        private string certificationsField;

        private string insuranceProgramsField;

        private string gradeField;

        private string hollanderGroupField;

        private string interchangeNumberField;

        private string damageCodesField;

        private System.Nullable<double> coreChargeField;

        private bool coreChargeFieldSpecified;

        private string donorVINField;

        private string donorVehicleYearField;

        private string donorVehicleMakeField;

        private string donorVehicleModelField;

        private PartWarranty warrantyDetailsField;



        public int orderLineNumber
        {

            get
            {

                return this.orderLineNumberField;

            }

            set
            {

                this.orderLineNumberField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool orderLineNumberSpecified
        {

            get
            {

                return this.orderLineNumberFieldSpecified;

            }

            set
            {

                this.orderLineNumberFieldSpecified = value;

            }

        }



        public int invoiceLineNumber
        {

            get
            {

                return this.invoiceLineNumberField;

            }

            set
            {

                this.invoiceLineNumberField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool invoiceLineNumberSpecified
        {

            get
            {

                return this.invoiceLineNumberFieldSpecified;

            }

            set
            {

                this.invoiceLineNumberFieldSpecified = value;

            }

        }



        public string supplierPartType
        {

            get
            {

                return this.supplierPartTypeField;

            }

            set
            {

                this.supplierPartTypeField = value;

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



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool partTypeSpecified
        {

            get
            {

                return this.partTypeFieldSpecified;

            }

            set
            {

                this.partTypeFieldSpecified = value;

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



        public int shippedQuantity
        {

            get
            {

                return this.shippedQuantityField;

            }

            set
            {

                this.shippedQuantityField = value;

            }

        }



        public int backorderedQuantity
        {

            get
            {

                return this.backorderedQuantityField;

            }

            set
            {

                this.backorderedQuantityField = value;

            }

        }



        public int openQuantity
        {

            get
            {

                return this.openQuantityField;

            }

            set
            {

                this.openQuantityField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool openQuantitySpecified
        {

            get
            {

                return this.openQuantityFieldSpecified;

            }

            set
            {

                this.openQuantityFieldSpecified = value;

            }

        }



        public string unitOfMeasure
        {

            get
            {

                return this.unitOfMeasureField;

            }

            set
            {

                this.unitOfMeasureField = value;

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



        public double extendedPrice
        {

            get
            {

                return this.extendedPriceField;

            }

            set
            {

                this.extendedPriceField = value;

            }

        }



        public string creditReasonDescription
        {

            get
            {

                return this.creditReasonDescriptionField;

            }

            set
            {

                this.creditReasonDescriptionField = value;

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



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string partBrand
        {

            get
            {

                return this.partBrandField;

            }

            set
            {

                this.partBrandField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string supplierDesignation
        {

            get
            {

                return this.supplierDesignationField;

            }

            set
            {

                this.supplierDesignationField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string certifications
        {

            get
            {

                return this.certificationsField;

            }

            set
            {

                this.certificationsField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string insurancePrograms
        {

            get
            {

                return this.insuranceProgramsField;

            }

            set
            {

                this.insuranceProgramsField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string grade
        {

            get
            {

                return this.gradeField;

            }

            set
            {

                this.gradeField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string hollanderGroup
        {

            get
            {

                return this.hollanderGroupField;

            }

            set
            {

                this.hollanderGroupField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string interchangeNumber
        {

            get
            {

                return this.interchangeNumberField;

            }

            set
            {

                this.interchangeNumberField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string damageCodes
        {

            get
            {

                return this.damageCodesField;

            }

            set
            {

                this.damageCodesField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public System.Nullable<double> coreCharge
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



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string donorVIN
        {

            get
            {

                return this.donorVINField;

            }

            set
            {

                this.donorVINField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string donorVehicleYear
        {

            get
            {

                return this.donorVehicleYearField;

            }

            set
            {

                this.donorVehicleYearField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string donorVehicleMake
        {

            get
            {

                return this.donorVehicleMakeField;

            }

            set
            {

                this.donorVehicleMakeField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public string donorVehicleModel
        {

            get
            {

                return this.donorVehicleModelField;

            }

            set
            {

                this.donorVehicleModelField = value;

            }

        }



        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]

        public PartWarranty warrantyDetails
        {

            get
            {

                return this.warrantyDetailsField;

            }

            set
            {

                this.warrantyDetailsField = value;

            }

        }

    }
}
