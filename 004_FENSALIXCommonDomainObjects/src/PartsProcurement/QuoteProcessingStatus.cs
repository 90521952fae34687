namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/quote")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuoteProcessingStatus
    {

        private int numberOfSuppliersProcessedField;

        private int totalNumberOfSuppliersQuotingField;

        private ProcessingStatus overallStatusField;

        private SupplierIndividualStatusType[] supplierIndividualStatusField;

        /// <remarks/>
        public int numberOfSuppliersProcessed
        {
            get
            {
                return this.numberOfSuppliersProcessedField;
            }
            set
            {
                this.numberOfSuppliersProcessedField = value;
            }
        }

        /// <remarks/>
        public int totalNumberOfSuppliersQuoting
        {
            get
            {
                return this.totalNumberOfSuppliersQuotingField;
            }
            set
            {
                this.totalNumberOfSuppliersQuotingField = value;
            }
        }

        /// <remarks/>
        public ProcessingStatus overallStatus
        {
            get
            {
                return this.overallStatusField;
            }
            set
            {
                this.overallStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supplierIndividualStatus")]
        public SupplierIndividualStatusType[] supplierIndividualStatus
        {
            get
            {
                return this.supplierIndividualStatusField;
            }
            set
            {
                this.supplierIndividualStatusField = value;
            }
        }
    }
}
