using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/invoice")]
    public class OrderDetails
    {

        private long purchaseOrderIdField;

        private bool purchaseOrderIdFieldSpecified;

        private System.DateTime orderTimestampField;

        private string poExternalIdField;

        private string shopPoNumberField;

        private string repairOrderNumberField;

        private string supplierSalesOrderNumberField;



        public long purchaseOrderId
        {

            get
            {

                return this.purchaseOrderIdField;

            }

            set
            {

                this.purchaseOrderIdField = value;

            }

        }



        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool purchaseOrderIdSpecified
        {

            get
            {

                return this.purchaseOrderIdFieldSpecified;

            }

            set
            {

                this.purchaseOrderIdFieldSpecified = value;

            }

        }



        public System.DateTime orderTimestamp
        {

            get
            {

                return this.orderTimestampField;

            }

            set
            {

                this.orderTimestampField = value;

            }

        }



        public string poExternalId
        {

            get
            {

                return this.poExternalIdField;

            }

            set
            {

                this.poExternalIdField = value;

            }

        }



        public string shopPoNumber
        {

            get
            {

                return this.shopPoNumberField;

            }

            set
            {

                this.shopPoNumberField = value;

            }

        }



        public string repairOrderNumber
        {

            get
            {

                return this.repairOrderNumberField;

            }

            set
            {

                this.repairOrderNumberField = value;

            }

        }



        public string supplierSalesOrderNumber
        {

            get
            {

                return this.supplierSalesOrderNumberField;

            }

            set
            {

                this.supplierSalesOrderNumberField = value;

            }

        }

    }
}
