/*
 * Carries a repair order ID, a footer mode, an optional purchase order ID and a
 * repair-order-required flag, with XML read and write. ReadXml fills defaults for missing optional
 * elements. WriteXml always emits the footer mode and the flag, so a written request reads back
 * with the same values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1300Request : XmlConvertableBase
    {
        #region Public Constants

        /// <summary>
        /// Footer modes held in IncludeFooter: 0 for none, 1 for the default footer only, 2 for
        /// all. The constructor stores any int value as given.
        /// </summary>
        public static class Constants
        {
            public const int NoFooters = 0;
            public const int DefaultFooterOnly = 1;
            public const int AllFooters = 2;
        }

        #endregion

        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "mt1300Request";
            public const string RepairOrderID = "repairOrderID";
            public const string IncludeFooter = "includeFooter";
            public const string PurchaseOrderID = "purchaseOrderID";
            public const string RepairOrderRequired = "repairOrderRequired";
        }

        #endregion

        #region Public Fields

        public long RepairOrderID { get; private set; }

        public int IncludeFooter { get; private set; }

        public long? PurchaseOrderID { get; private set; }

        public bool RepairOrderRequired { get; private set; }

        #endregion

        #region Constructors

        public MT1300Request()
        {
        }

        public MT1300Request(long repairOrderID, int includeFooter, long? purchaseOrderID, bool repairOrderRequired)
        {
            RepairOrderID = repairOrderID;
            IncludeFooter = includeFooter;
            PurchaseOrderID = purchaseOrderID;
            RepairOrderRequired = repairOrderRequired;
        }

        #endregion

        #region Public Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);

            // A missing includeFooter element becomes NoFooters (0), and a missing
            // repairOrderRequired becomes true. The parameterless constructor leaves
            // RepairOrderRequired false, so a read request and a constructed one start from
            // different defaults.
            IncludeFooter = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.IncludeFooter) ?? Constants.NoFooters;
            PurchaseOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PurchaseOrderID);
            RepairOrderRequired = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.RepairOrderRequired) ?? true;
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IncludeFooter, IncludeFooter);
            // PurchaseOrderID is the only element that may be left out on write.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PurchaseOrderID, PurchaseOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderRequired, RepairOrderRequired);
        }

        #endregion
    }
}
