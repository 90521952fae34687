using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Container for values of the core object class PrintTicketRequest.
    /// </summary>
    public class MT3702Request : XmlConvertableBase
    {
        private static class XmlTag
        {
            /// <summary>
            /// The root tag starts with a capital T ("mT3702Request"), unlike most messages. It
            /// must stay exactly as the other side expects.
            /// </summary>
            public const string Root = "mT3702Request";
            public const string RepairOrderID = "repairOrderID";
            public const string VisualWorkflowItemID = "visualWorkflowItemID";
        }

        /// <summary>
        /// Gets or sets the ID of the repair order being estimated.
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Gets or sets the ID of the VisualWorkflow step for which to create the Print Ticket.
        /// </summary>
        public int? VisualWorkflowItemID { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MT3702Request()
        {}

        public override void ReadXml(XmlReader reader)
        {
            // The repair order id is required and 64-bit. The workflow item id is optional and
            // comes back null when its element is missing.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(reader, XmlTag.RepairOrderID);
            VisualWorkflowItemID = XmlUtility.ReadOptionalElementAsInt32(reader, XmlTag.VisualWorkflowItemID);
        }

        public override void WriteXml(XmlWriter writer)
        {
            XmlUtility.WriteRequiredElement(writer, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(writer, XmlTag.VisualWorkflowItemID, VisualWorkflowItemID);
        }

        public override string XmlTagRoot { get { return XmlTag.Root; } }
    }
}
