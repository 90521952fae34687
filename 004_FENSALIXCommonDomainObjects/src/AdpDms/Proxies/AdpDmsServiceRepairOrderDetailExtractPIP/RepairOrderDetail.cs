// Root of the repair order detail extract answer (pip-extract-repair-order-detail) that
// AdpDmsServiceRepairOrderDetailExtractAdapter deserializes; it was not in the tree and is
// written from that caller in the form xsd.exe gives it, like W2kCustomerVehicleID.
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderDetailExtractPIP {
    using System.Xml.Serialization;

    [XmlType(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-repair-order-detail")]
    [XmlRoot(Namespace="http://www.dmotorworks.com/pip-extract-repair-order-detail", IsNullable=false)]
    public class RepairOrderDetail {
        [XmlElement("RepairOrderDetail")]
        public RepairOrderDetailRecord[] RepairOrderDetailRecords { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }
    }
}
