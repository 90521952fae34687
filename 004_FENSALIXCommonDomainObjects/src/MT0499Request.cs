/*
 * Asks for the statuses of one repair order, given its ID and a request type, for message type
 * 499, and converts both values to and from XML. The request type is parsed back by its enum
 * member name, so renaming a member changes which element text ReadXml accepts.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request object from MT ID 499.
    /// Get statuses of a workfile (central and insurance review).
    /// </summary>
    public class MT0499Request : XmlVersionConvertableBase
    {
        public MT0499Request()
        {
        }

        /// <summary>
        /// Both values are required elements; the parameterless constructor leaves them at 0 and
        /// the enum's default until ReadXml or a setter changes them.
        /// </summary>
        public MT0499Request(long repairOrderID, RepairOrderStatusRequestType requestType)
        {
            RepairOrderID = repairOrderID;
            RequestType = requestType;
        }

        public long RepairOrderID { get; set; }

        public RepairOrderStatusRequestType RequestType { get; set; }

        #region XMl Conversion

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            RequestType = xmlReader.ReadRequiredElementAsEnumName<RepairOrderStatusRequestType>(XmlTag.RepairOrderStatusRequestType);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderStatusRequestType, RequestType);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        private static class XmlTag
        {
            public const string Root = "mt0499Request";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderStatusRequestType = "repairOrderStatusRequestType";
        }

        #endregion
    }
}
