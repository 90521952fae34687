/*
 * Holds a repair order summary: three lists of items (parts, labor, other), one sales tax amount,
 * and lists of invoices, labor assignments and payments. Through XmlConvertableBase, it turns into
 * XML and back. WriteXml writes each list under its own wrapper tag and the tax as one element.
 * ReadXml rebuilds the same fields in the same order. The constructor only stores what it is
 * given.
 */
#region

using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a summary of a repair order's items, sales tax, invoices, labor assignments and payments.
    /// </summary>
    public class RepairOrderSummaryReport : XmlConvertableBase
    {
        #region Public Fields

        /// <summary>
        /// These list fields are public and can be reassigned. The parameterless constructor leaves
        /// all six null until ReadXml or a caller fills them.
        /// </summary>
        public List<RepairOrderSummaryItem> PartItems;
        public List<RepairOrderSummaryItem> LaborItems;
        public List<RepairOrderSummaryItem> OtherItems;
        public List<RepairOrderSummaryInvoice> Invoices;
        public List<RepairOrderSummaryLaborAssignment> LaborAssignments;
        public List<RepairOrderSummaryPayment> Payments;

        #endregion

        #region Constructors and Destructor

        public RepairOrderSummaryReport()
        {
        }

        /// <summary>
        /// The lists are stored as the caller's own references and are not copied. Items added to
        /// those lists later therefore show up in the report and in its XML.
        /// </summary>
        public RepairOrderSummaryReport(
            List<RepairOrderSummaryItem> partItems,
            List<RepairOrderSummaryItem> laborItems,
            List<RepairOrderSummaryItem> otherItems,
            decimal salesTax,
            List<RepairOrderSummaryInvoice> invoices,
            List<RepairOrderSummaryLaborAssignment> laborAssignments,
            List<RepairOrderSummaryPayment> payments)
            : this()
        {
            this.PartItems = partItems;
            this.LaborItems = laborItems;
            this.OtherItems = otherItems;
            this.SalesTax = salesTax;
            this.Invoices = invoices;
            this.LaborAssignments = laborAssignments;
            this.Payments = payments;
        }

        #endregion

        #region Presentation Properties

        /// <summary>
        /// One decimal covers the whole order. It is set only by the constructor or by ReadXml.
        /// </summary>
        public decimal SalesTax { get; private set; }

        #endregion Presentation Properties

        #region Xml Methods

        /// <summary>
        /// The same constant feeds both ReadXml and WriteXml. Changing a tag value changes the XML
        /// format in both directions, so XML written with the old value won't read back.
        /// </summary>
        private static class XmlTag
        {
            #region XmlTag Constants

            internal const string Root = "repairOrderSummaryReport";
            internal const string Parts = "parts";
            internal const string Labor = "labor";
            internal const string Other = "other";
            internal const string SalesTax = "salesTax";
            internal const string Invoices = "invoices";
            internal const string LaborAssignments = "laborAssigments";
            internal const string Payments = "payments";

            #endregion XmlTag Constants
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Each list is replaced with a fresh one before it is filled. Reading into a report that
        /// already holds items drops them instead of appending.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.PartItems = new List<RepairOrderSummaryItem>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryItem>(xmlReader, this.PartItems, XmlTag.Parts);

            this.LaborItems = new List<RepairOrderSummaryItem>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryItem>(xmlReader, this.LaborItems, XmlTag.Labor);

            this.OtherItems = new List<RepairOrderSummaryItem>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryItem>(xmlReader, this.OtherItems, XmlTag.Other);

            // Sales tax is read between the three item lists and the invoices, matching where
            // WriteXml puts it.
            this.SalesTax = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SalesTax);

            this.Invoices = new List<RepairOrderSummaryInvoice>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryInvoice>(xmlReader, this.Invoices, XmlTag.Invoices);

            this.LaborAssignments = new List<RepairOrderSummaryLaborAssignment>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryLaborAssignment>(xmlReader, this.LaborAssignments, XmlTag.LaborAssignments);

            this.Payments = new List<RepairOrderSummaryPayment>();
            CollectionXmlConverter.ReadFullXml<RepairOrderSummaryPayment>(xmlReader, this.Payments, XmlTag.Payments);
        }

        /// <summary>
        /// Writes in exactly the order ReadXml reads. A new field must go at the same position in
        /// both methods.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The three item lists share one item type and differ only in their wrapper tag. That
            // tag is the only thing that sorts parts, labor and other back into the right list
            // when read.
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryItem>(xmlWriter, this.PartItems, XmlTag.Parts);
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryItem>(xmlWriter, this.LaborItems, XmlTag.Labor);
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryItem>(xmlWriter, this.OtherItems, XmlTag.Other);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SalesTax, this.SalesTax);
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryInvoice>(xmlWriter, this.Invoices, XmlTag.Invoices);
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryLaborAssignment>(xmlWriter, this.LaborAssignments, XmlTag.LaborAssignments);
            CollectionXmlConverter.WriteFullXml<RepairOrderSummaryPayment>(xmlWriter, this.Payments, XmlTag.Payments);
        }

        #endregion Xml Methods
    }
}
