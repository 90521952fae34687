/*
 * Holds an unversioned request naming an invoice and a repair order, plus a flag, and converts it
 * to and from XML. All three values are required elements. ReadXml and WriteXml handle them in the
 * order invoice ID, repair order ID, needRO.
 */
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1450Request : XmlConvertableBase 
    {
        #region Fields

        #endregion //Fields

        #region Properties
        
        public long InvoiceID{ get; private set; }

        public long RepairOrderID { get; private set; }

        public bool NeedRO { get; private set; }

        #endregion //Properties

        #region Constructors

        public MT1450Request() { }
        /// <summary>
        /// NeedRO stays false with this constructor, and that false is still written, because the
        /// flag is a required element.
        /// </summary>
        public MT1450Request(long invoiceID, long repairOrderID)
        {
            InvoiceID = invoiceID;
            RepairOrderID = repairOrderID;
        }
        public MT1450Request(long invoiceID, long repairOrderID, bool needRO)
        {
            InvoiceID = invoiceID;
            RepairOrderID = repairOrderID;
            NeedRO = needRO;
        }
        #endregion //Constructors

        #region Xml Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            InvoiceID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.InvoiceID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // A stream without the needRO element does not fit this reader, since the flag is read
            // as required.
            NeedRO = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.NeedRO);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceID, InvoiceID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NeedRO, NeedRO);

        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1450Request";
            public const string InvoiceID = "invoiceID";
            public const string RepairOrderID = "repairOrderID";
            public const string NeedRO = "needRO";
        }
    }
}
