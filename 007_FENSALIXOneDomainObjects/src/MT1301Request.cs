/*
 * Carries a repair order ID, a footer mode and a repair-order-required flag, with XML read and
 * write in that order. It matches MT1300Request without the purchase order ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1301Request : XmlConvertableBase
    {
        #region Public Constants

        /// <summary>
        /// Same footer values as MT1300Request, declared separately: 0 none, 1 default footer only,
        /// 2 all footers.
        /// </summary>
        public static class Constants
        {
            public const int NoFooters = 0;
            public const int DefaultFooterOnly = 1;
            public const int AllFooters = 2;
        }

        #endregion

        #region XmlTag

        private static class XmlTag
        {
            public const string Root = "mt1301Request";
            public const string RepairOrderID = "repairOrderID";
            public const string IncludeFooter = "includeFooter";
            public const string RepairOrderRequired = "repairOrderRequired";
        }

        #endregion

        #region Public Fields

        public long RepairOrderID { get; private set; }

        public int IncludeFooter { get; private set; }

        public bool RepairOrderRequired { get; private set; }

        #endregion

        #region Constructors

        public MT1301Request()
        {
        }

        public MT1301Request(long repairOrderID, int includeFooter, bool repairOrderRequired)
        {
            RepairOrderID = repairOrderID;
            IncludeFooter = includeFooter;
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

            // Absent elements default to NoFooters (0) and true. A request built with the
            // parameterless constructor holds false for RepairOrderRequired until it is read.
            IncludeFooter = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.IncludeFooter) ?? Constants.NoFooters;
            RepairOrderRequired = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.RepairOrderRequired) ?? true;
        }

        /// <summary>
        /// All three elements are written as required, so output that is read back never falls
        /// through to the defaults in ReadXml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IncludeFooter, IncludeFooter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderRequired, RepairOrderRequired);
        }

        #endregion
    }
}
