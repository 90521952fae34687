using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NewPOResponse : ProcurementResponse
    {

        private PurchaseOrderIdentifier purchaseOrderIdentifierField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://services.partsportal.example/procurement/po")]

        public PurchaseOrderIdentifier PurchaseOrderIdentifier
        {

            get
            {

                return this.purchaseOrderIdentifierField;

            }

            set
            {

                this.purchaseOrderIdentifierField = value;

            }

        }

    }
}
