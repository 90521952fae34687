/*
 * Holds counts and money totals of accounting work for vendors, vendor bills and credits, repair
 * orders, and customer invoices, payments and deposits, plus a validation error number, and moves
 * them to and from XML. ReadXml and WriteXml visit the same elements in the same sequence, both
 * using the tag names in XmlTag. Reading assigns every value through its property, so each setter
 * that has a backing field raises PropertyChanged as the data loads. The two deposit elements are
 * the only ones treated by version: written through a versioned helper and read as optional with a
 * zero default.
 */
#region

using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Reflection;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.One.DomainObjects
{
    #region AccountingWorkOverview Definition
    /// <summary>
    /// Work performed in accounting.
    /// </summary>
    public sealed class AccountingWorkOverview : XmlVersionConvertableBase, INotifyPropertyChanged
    {
        #region Constructor
        #endregion

        #region XML Serialization

        /// <summary>
        /// Element names shared by ReadXml and WriteXml; changing a value changes the XML format,
        /// and documents written with the old name will no longer match on read.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "accountingWorkOverview";
            public const string NumberVendors = "numberVendors";
            /// <summary>
            /// The vendor bill tags map to the NumberVendorInvoices and AmountVendorInvoices
            /// properties, so the XML says bills where the code says invoices.
            /// </summary>
            public const string NumberVendorBills = "numberVendorBills";
            public const string AmountVendorBills = "amountVendorBills";
            public const string NumberVendorCredits = "numberVendorCredits";
            public const string AmountVendorCredits = "amountVendorCredits";
            public const string NumberRepairOrders = "numberRepairOrders";
            public const string NumberCustomerInvoices = "numberCustomerInvoices";
            public const string AmountCustomerInvoices = "amountCustomerInvoices";
            public const string NumberCustomerPayments = "numberCustomerPayments";
            public const string AmountCustomerPayments = "amountCustomerPayments";
            /// <summary>
            /// These two deposit tags are the only ones read as optional and written through the
            /// versioned helper.
            /// </summary>
            public const string NumberCustomerDeposits = "numberCustomerDeposits";
            public const string AmountCustomerDeposits = "amountCustomerDeposits";
            /// <summary>
            /// Backs ValidationErrorNumber, an auto-property with no change notification.
            /// </summary>
            public const string ValidationErrorNumber = "validationErrorNumber";
        }

        #endregion

        #region Public Methods

        #region Standard Properties

        public override String XmlTagRoot
        {
            // Supplies the name of this object's root element, "accountingWorkOverview".
            get { return XmlTag.Root; }
        }

        #endregion

        #endregion

        #region Xml Serialization

        /// <summary>
        /// Reads in the same sequence WriteXml writes, so any element added here must be added to
        /// WriteXml at the matching position. versionNumber is not consulted; twelve values go
        /// through setters that raise PropertyChanged, and ValidationErrorNumber raises none.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Work performed - Vendors
            NumberVendors = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberVendors);

            // The "numberVendorBills" element fills NumberVendorInvoices, and the amount element
            // fills AmountVendorInvoices.
            NumberVendorInvoices = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberVendorBills);
            AmountVendorInvoices = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AmountVendorBills);

            NumberVendorCredits = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberVendorCredits);
            AmountVendorCredits = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AmountVendorCredits);

            // Work performed - Repair Orders
            NumberRepairOrders = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberRepairOrders);

            // Work performed - Customer Payments
            NumberCustomerInvoices = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberCustomerInvoices);
            AmountCustomerInvoices = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AmountCustomerInvoices);

            NumberCustomerPayments = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberCustomerPayments);
            AmountCustomerPayments = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AmountCustomerPayments);

            // When the element is absent the optional read gives null and ?? turns it into 0, so a
            // document without deposits loads NumberCustomerDeposits as 0 and
            // AmountCustomerDeposits as 0m, and the setters still raise PropertyChanged.
            NumberCustomerDeposits = xmlReader.ReadOptionalElementAsInt32(XmlTag.NumberCustomerDeposits) ?? 0;
            AmountCustomerDeposits = xmlReader.ReadOptionalElementAsDecimal(XmlTag.AmountCustomerDeposits) ?? 0;

            // Read last, after the deposit pair, mirroring the write order.
            ValidationErrorNumber = xmlReader.ReadRequiredElementAsInt32(XmlTag.ValidationErrorNumber);
        }


        /// <summary>
        /// Writes the elements in the sequence ReadXml expects. versionNumber is used only for the
        /// deposit pair; all other elements are written unconditionally.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Work performed - Vendors
            xmlWriter.WriteRequiredElement(XmlTag.NumberVendors, NumberVendors);

            // The vendor invoice properties are written under the bill tag names, matching what
            // ReadXml reads back.
            xmlWriter.WriteRequiredElement(XmlTag.NumberVendorBills, NumberVendorInvoices);
            xmlWriter.WriteRequiredElement(XmlTag.AmountVendorBills, AmountVendorInvoices);

            xmlWriter.WriteRequiredElement(XmlTag.NumberVendorCredits, NumberVendorCredits);
            xmlWriter.WriteRequiredElement(XmlTag.AmountVendorCredits, AmountVendorCredits);

            // Work performed - Repair Orders
            xmlWriter.WriteRequiredElement(XmlTag.NumberRepairOrders, NumberRepairOrders);

            // Work performed - Customer Payments
            xmlWriter.WriteRequiredElement(XmlTag.NumberCustomerInvoices, NumberCustomerInvoices);
            xmlWriter.WriteRequiredElement(XmlTag.AmountCustomerInvoices, AmountCustomerInvoices);

            xmlWriter.WriteRequiredElement(XmlTag.NumberCustomerPayments, NumberCustomerPayments);
            xmlWriter.WriteRequiredElement(XmlTag.AmountCustomerPayments, AmountCustomerPayments);

            // Unlike the other elements, the deposit pair goes through the versioned helper with
            // the caller's version number and 18. Because ReadXml treats both elements as
            // optional, output that lacks them still reads back with zeros.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.NumberCustomerDeposits, versionNumber, 18, NumberCustomerDeposits);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.AmountCustomerDeposits, versionNumber, 18, AmountCustomerDeposits);

            // Written after the deposits so the order matches ReadXml.
            xmlWriter.WriteRequiredElement(XmlTag.ValidationErrorNumber, ValidationErrorNumber);
        }

        #endregion

        #region Standard Properties
        /// <summary>
        /// Backing fields for the notifying properties, ints for counts and decimals for money
        /// amounts. Each one stays zero until it is set or read from XML.
        /// </summary>
        private int _numberVendors;
        private int _numberVendorInvoices;
        private decimal _amountVendorInvoices;
        private int _numberVendorCredits;
        private decimal _amountVendorCredits;
        private int _numberRepairOrders;
        private int _numberCustomerInvoices;
        private decimal _amountCustomerInvoices;
        private int _numberCustomerPayments;
        private decimal _amountCustomerPayments;
        private int _numberCustomerDeposits;
        private decimal _amountCustomerDeposits;
        #endregion

        /// <summary>
        /// Each setter stores the value first and then raises PropertyChanged, so handlers reading
        /// the property see the new value. The event fires on every assignment, even when the value
        /// is unchanged.
        /// </summary>
        public int NumberVendors
        {
            get { return _numberVendors; }
            set
            {
                _numberVendors = value;
                onPropertyChanged(() => NumberVendors);
            }
        }
        /// <summary>
        /// Read from and written to the XML element named for vendor bills, not invoices.
        /// </summary>
        public int NumberVendorInvoices
        {
            get { return _numberVendorInvoices; }
            set
            {
                _numberVendorInvoices = value;
                onPropertyChanged(() => NumberVendorInvoices);
            }
        }
        public decimal AmountVendorInvoices
        {
            get { return _amountVendorInvoices; }
            set
            {
                _amountVendorInvoices = value;
                onPropertyChanged(() => AmountVendorInvoices);
            }
        }
        public int NumberVendorCredits
        {
            get { return _numberVendorCredits; }
            set
            {
                _numberVendorCredits = value;
                onPropertyChanged(() => NumberVendorCredits);
            }
        }
        public decimal AmountVendorCredits
        {
            get { return _amountVendorCredits; }
            set
            {
                _amountVendorCredits = value;
                onPropertyChanged(() => AmountVendorCredits);
            }
        }
        public int NumberRepairOrders
        {
            get { return _numberRepairOrders; }
            set
            {
                _numberRepairOrders = value;
                onPropertyChanged(() => NumberRepairOrders);
            }
        }
        public int NumberCustomerInvoices
        {
            get { return _numberCustomerInvoices; }
            set
            {
                _numberCustomerInvoices = value;
                onPropertyChanged(() => NumberCustomerInvoices);
            }
        }
        public decimal AmountCustomerInvoices
        {
            get { return _amountCustomerInvoices; }
            set
            {
                _amountCustomerInvoices = value;
                onPropertyChanged(() => AmountCustomerInvoices);
            }
        }
        public int NumberCustomerPayments
        {
            get { return _numberCustomerPayments; }
            set
            {
                _numberCustomerPayments = value;
                onPropertyChanged(() => NumberCustomerPayments);
            }
        }
        public decimal AmountCustomerPayments
        {
            get { return _amountCustomerPayments; }
            set
            {
                _amountCustomerPayments = value;
                onPropertyChanged(() => AmountCustomerPayments);
            }
        }
        /// <summary>
        /// Zero after reading a document that has no deposit element, because ReadXml defaults the
        /// missing value.
        /// </summary>
        public int NumberCustomerDeposits
        {
            get { return _numberCustomerDeposits; }
            set
            {
                _numberCustomerDeposits = value;
                onPropertyChanged(() => NumberCustomerDeposits);
            }
        }
        public decimal AmountCustomerDeposits
        {
            get { return _amountCustomerDeposits; }
            set
            {
                _amountCustomerDeposits = value;
                onPropertyChanged(() => AmountCustomerDeposits);
            }
        }
        /// <summary>
        /// An auto-property with no backing field of its own, so assignments, including the one in
        /// ReadXml, raise no PropertyChanged.
        /// </summary>
        public int ValidationErrorNumber { get; set; }

        #region PropertyChanged Event Handler

        /// <summary>
        /// Raised by onPropertyChanged with the name of the property that was just assigned.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Takes a lambda such as () =&gt; NumberVendors rather than a string literal.
        /// PropertySupport.ExtractPropertyName turns the expression into the property name, so
        /// renaming a property through refactoring also renames the reported event name.
        /// </summary>
        private void onPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // With no subscribers the event field is null and nothing is raised; otherwise
            // subscribers are called with this instance as sender.
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertySupport.ExtractPropertyName(propertyExpression)));
        }

        #endregion
    }

    #endregion
}
