/*
 * Holds a vendor's contact details, account terms, vendor-type flags, notification settings and
 * contacts, and converts them to and from versioned XML. The string properties other than Notes
 * and MasterVendorLocationName pass through setters that trim the value and check it against fixed
 * bounds before storing it. The decimal properties round on assignment, so the copy constructor
 * and ReadXml both normalise data on the way in. ReadXml and WriteXml walk the same elements in
 * the same order, with the nested address, phone and contact objects handled by their own
 * converters. Vendors sort by ordinal comparison of Name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class Vendor : XmlVersionConvertableBase, IComparable
    {
        /// <summary>
        /// Element names for the XML form; DefaultInvoicePaymentType maps to invoicePaymentType,
        /// not to a name matching the property.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "vendor";
            public const string ID = "id";
            public const string Name = "name";
            public const string WebAddress = "webAddress";
            public const string EmailAddress = "emailAddress";
            public const string PhoneNumbers = "phoneNumbers";
            public const string AccountNumber = "accountNumber";
            public const string PaymentTermDays = "paymentTermDays";
            public const string AverageDeliveryDays = "averageDeliveryDays";
            public const string DiscountPercent = "discountPercent";
            public const string RebatePercent = "rebatePercent";
            public const string PurchaseOrderFooter = "purchaseOrderFooter";
            public const string RestockChargePercent = "restockChargePercent";
            public const string RestockFlatFee = "restockFlatFee";
            public const string DefaultInvoicePaymentType = "invoicePaymentType";
            public const string IsPartOrSubletVendor = "isPartOrSubletVendor";
            public const string IsRentalVendor = "isRentalVendor";
            public const string IsTowVendor = "isTowVendor";
            public const string IsOtherVendor = "isOtherVendor";
            public const string IsFaxNotified = "isFaxNotified";
            public const string NotificationFaxNumber = "notificationFaxNumber";
            public const string NotificationFaxExtension = "notificationFaxExtension";
            public const string IsEmailNotified = "isEmailNotified";
            public const string NotificationEmail = "notificationEmail";
            public const string NotificationEmail2 = "notificationEmail2";
            public const string NotificationEmail3 = "notificationEmail3";
            public const string Notes = "notes";
            public const string Contacts = "contacts";
            public const string AllowElectronicOrdering = "allowElectronicOrdering";
            public const string MasterVendorLocationName = "masterVendorLocationName";
            public const string MasterVendorID = "masterVendorID";
            public const string MasterVendorLocationID = "masterVendorLocationID";
            public const string IsPreferredVendor = "isPreferredVendor";
        }

        #region Fields

        private string _name;
        private string _webAddress;
        private string _emailAddress;
        private string _accountNumber;
        /// <summary>
        /// These decimal fields only ever hold rounded values, because the only assignments to them
        /// are in the rounding setters below.
        /// </summary>
        private decimal _discountPercent;
        private decimal _rebatePercent;
        private string _purchaseOrderFooter;
        private decimal _restockChargePercent;
        private decimal _restockFlatFee;
        private string _notificationFaxNumber;
        private string _notificationFaxExtension;
        private string _notificationEmail;
        private string _notificationEmail2;
        private string _notificationEmail3;

        /// <summary>
        /// Readonly, so the instance is never replaced; the copy constructor and ReadXml fill it in
        /// place instead.
        /// </summary>
        public readonly ContactAddress Address = new ContactAddress();
        /// <summary>
        /// Created empty at construction; the copy constructor appends cloned items to these lists.
        /// </summary>
        public List<ContactPhone> PhoneNumbers = new List<ContactPhone>();
        public List<VendorContact> Contacts = new List<VendorContact>();
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Sets DiscountPercent through its setter, so the stored value is 0.000 with a scale of
        /// three. It defaults the payment type to OnAccount, while the other numeric fields keep
        /// zero and the strings stay null.
        /// </summary>
        public Vendor()
        {
            DiscountPercent = 0;
            DefaultInvoicePaymentType = InvoicePaymentType.OnAccount;
        }

        /// <summary>
        /// Builds a Vendor from a search result by assigning each value through the property
        /// setters, so strings are trimmed and checked and decimals are rounded exactly as on any
        /// other assignment. MasterVendorLocationName and RepairerID are not copied here.
        /// </summary>
        public Vendor(VendorSearchResult vendorSearchResult)
        {
            ID = vendorSearchResult.ID;
            Name = vendorSearchResult.Name;
            // Address is readonly, so its contents are replaced by serializing the source address
            // and deserializing that text into this vendor's existing instance.
            Address.Deserialize(vendorSearchResult.Address.Serialize());
            WebAddress = vendorSearchResult.WebAddress;
            EmailAddress = vendorSearchResult.EmailAddress;
            // Each phone is rebuilt as a new ContactPhone from the serialized source, so this
            // vendor's list holds its own instances rather than the search result's objects.
            foreach (ContactPhone phone in vendorSearchResult.PhoneNumbers)
            {
                ContactPhone newPhone = new ContactPhone();
                newPhone.Deserialize(phone.Serialize());
                PhoneNumbers.Add(newPhone);
            }
            AccountNumber = vendorSearchResult.AccountNumber;
            PaymentTermDays = vendorSearchResult.PaymentTermDays;
            AverageDeliveryDays = vendorSearchResult.AverageDeliveryDays;
            DiscountPercent = vendorSearchResult.DiscountPercent;
            RebatePercent = vendorSearchResult.RebatePercent;
            PurchaseOrderFooter = vendorSearchResult.PurchaseOrderFooter;
            RestockChargePercent = vendorSearchResult.RestockChargePercent;
            RestockFlatFee = vendorSearchResult.RestockFlatFee;
            DefaultInvoicePaymentType = vendorSearchResult.DefaultInvoicePaymentType;
            IsPartOrSubletVendor = vendorSearchResult.IsPartOrSubletVendor;
            IsRentalVendor = vendorSearchResult.IsRentalVendor;
            IsTowVendor = vendorSearchResult.IsTowVendor;
            IsOtherVendor = vendorSearchResult.IsOtherVendor;
            IsFaxNotified = vendorSearchResult.IsFaxNotified;
            NotificationFaxNumber = vendorSearchResult.NotificationFaxNumber;
            NotificationFaxExtension = vendorSearchResult.NotificationFaxExtension;
            IsEmailNotified = vendorSearchResult.IsEmailNotified;
            NotificationEmail = vendorSearchResult.NotificationEmail;
            NotificationEmail2 = vendorSearchResult.NotificationEmail2;
            NotificationEmail3 = vendorSearchResult.NotificationEmail3;
            Notes = vendorSearchResult.Notes;
            // Contacts are cloned the same way as phones, each into a fresh VendorContact.
            foreach (VendorContact contact in vendorSearchResult.Contacts)
            {
                VendorContact vendorContact = new VendorContact();
                vendorContact.Deserialize(contact.Serialize());
                Contacts.Add(vendorContact);
            }
            AllowElectronicOrdering = vendorSearchResult.AllowElectronicOrdering;
            MasterVendorID = vendorSearchResult.MasterVendorID;
            MasterVendorLocationID = vendorSearchResult.MasterVendorLocationID;
            // The search result's flag is nullable here; null becomes false.
            IsPreferredVendor = vendorSearchResult.IsPreferredVendor ?? false;
        }

        #endregion Constructors

        #region Properties

        public long? ID { get; set; }

        /// <summary>
        /// Trims the incoming value and checks the trimmed text against bounds 1 and 100 before
        /// storing it, so leading or trailing whitespace never reaches the field or the check.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Name", trimmed, 1, 100, true);
                _name = trimmed;
            }
        }

        /// <summary>
        /// Same trim-then-check pattern as Name, with bounds 0 and 128; the string setters below
        /// differ only in their bounds.
        /// </summary>
        public string WebAddress
        {
            get { return _webAddress; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("WebAddress", trimmed, 0, 128, true);
                _webAddress = trimmed;
            }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("EmailAddress", trimmed, 0, 128, true);
                _emailAddress = trimmed;
            }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("AccountNumber", trimmed, 0, 50, true);
                _accountNumber = trimmed;
            }
        }

        /// <summary>
        /// Stored as given, with no checks, so negative values are accepted.
        /// </summary>
        public int PaymentTermDays { get; set; }
        public int AverageDeliveryDays { get; set; }

        /// <summary>
        /// Multiplying by 1.000m gives the value a scale of at least three before it is rounded to
        /// three places away from zero. So 5 is stored as 5.000 and 12.3455 as 12.346.
        /// </summary>
        public decimal DiscountPercent
        {
            get { return _discountPercent; }
            set { _discountPercent = Math.Round(value * 1.000m, 3, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Rounds to two places the same way: 2.345 becomes 2.35 and -2.345 becomes -2.35, because
        /// midpoints move away from zero rather than to the even digit.
        /// </summary>
        public decimal RebatePercent
        {
            get { return _rebatePercent; }
            set { _rebatePercent = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// The footer's upper bound of 1000 is the largest of the string bounds here.
        /// </summary>
        public string PurchaseOrderFooter
        {
            get { return _purchaseOrderFooter; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("PurchaseOrderFooter", trimmed, 0, 1000, true);
                _purchaseOrderFooter = trimmed;
            }
        }

        /// <summary>
        /// Also rounds to two places with midpoints away from zero, so 7.005 is stored as 7.01.
        /// </summary>
        public decimal RestockChargePercent
        {
            get { return _restockChargePercent; }
            set
            {
                _restockChargePercent = Math.Round(value * 1.00m, 2,
                                                  MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Same two-place rounding, so 10 is stored as 10.00.
        /// </summary>
        public decimal RestockFlatFee
        {
            get { return _restockFlatFee; }
            set
            {
                _restockFlatFee = Math.Round(value * 1.00m, 2,
                                             MidpointRounding.AwayFromZero);
            }
        }

        public InvoicePaymentType DefaultInvoicePaymentType { get; set; }

        /// <summary>
        /// The four vendor-type flags are independent booleans; nothing here prevents several of
        /// them from being true at once.
        /// </summary>
        public bool IsPartOrSubletVendor { get; set; }
        public bool IsRentalVendor { get; set; }
        public bool IsTowVendor { get; set; }
        public bool IsOtherVendor { get; set; }

        public bool IsFaxNotified { get; set; }
        public bool IsPreferredVendor { get; set; }

        /// <summary>
        /// The fax number is bounded at 10 after trimming and its extension at 8.
        /// </summary>
        public string NotificationFaxNumber
        {
            get { return _notificationFaxNumber; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationFaxNumber", trimmed, 0, 10, true);

                _notificationFaxNumber = trimmed;
            }
        }

        public string NotificationFaxExtension
        {
            get { return _notificationFaxExtension; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value); ;
                Asserter.AssertIsValidString("NotificationFaxExtension", trimmed, 0, 8,
                    true);
                _notificationFaxExtension = trimmed;
            }
        }

        public bool IsEmailNotified { get; set; }

        /// <summary>
        /// The three notification addresses share the 0 and 128 bounds of EmailAddress.
        /// </summary>
        public string NotificationEmail
        {
            get { return _notificationEmail; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail", trimmed, 0, 128, true);
                _notificationEmail = trimmed;
            }
        }

        public string NotificationEmail2
        {
            get { return _notificationEmail2; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail2", trimmed, 0, 128, true);
                _notificationEmail2 = trimmed;
            }
        }

        public string NotificationEmail3
        {
            get { return _notificationEmail3; }
            set
            {
                var trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail3", trimmed, 0, 128, true);
                _notificationEmail3 = trimmed;
            }
        }

        /// <summary>
        /// Notes is stored without trimming or bounds, unlike the checked strings above.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Nullable, unlike IsPreferredVendor, which both the copy constructor and ReadXml collapse
        /// to false.
        /// </summary>
        public bool? AllowElectronicOrdering { get; set; }
        public string MasterVendorLocationName { get; set; }
        public int? MasterVendorID { get; set; }
        public int? MasterVendorLocationID { get; set; }

        /// <summary>
        /// RepairerID is neither read nor written by the XML methods, so it does not survive a
        /// round trip.
        /// </summary>
        public int RepairerID { get; set; }
        #endregion Properties


        #region Xml Converter Methods

        /// <summary>
        /// Static twin of XmlTagRoot, so that other classes such as PreferredVendor can name the
        /// vendor element without an instance.
        /// </summary>
        public static string XmlRootTag
        {
            get{return XmlTag.Root;}
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }


        /// <summary>
        /// Reads children strictly in the order WriteXml writes them, since XmlReader only moves
        /// forward; adding or moving an element on one side needs the matching change on the other.
        /// Each value goes through its property setter, so text from XML is trimmed, checked and
        /// rounded just like assignments in code. The version number is only passed on to the
        /// contacts collection.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            // The address reads its own elements at this point, between name and webAddress.
            Address.ReadXml(xmlReader);
            WebAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WebAddress);
            EmailAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EmailAddress);
            // Phones are read as a whole collection without a version number, between emailAddress
            // and accountNumber.
            CollectionXmlConverter.ReadFullXml(xmlReader, PhoneNumbers, XmlTag.PhoneNumbers);
            AccountNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AccountNumber);
            PaymentTermDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PaymentTermDays);
            AverageDeliveryDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AverageDeliveryDays);
            DiscountPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.DiscountPercent);
            RebatePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RebatePercent);
            PurchaseOrderFooter = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PurchaseOrderFooter);
            RestockChargePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RestockChargePercent);
            RestockFlatFee = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RestockFlatFee);
            // The payment type is read by enum name, so renaming an InvoicePaymentType member
            // changes which stored text can be read back.
            DefaultInvoicePaymentType = XmlUtility.ReadRequiredElementAsEnumName<InvoicePaymentType>(xmlReader,
                                                                                                     XmlTag.
                                                                                                         DefaultInvoicePaymentType);
            IsPartOrSubletVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPartOrSubletVendor);
            IsRentalVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRentalVendor);
            IsTowVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTowVendor);
            IsOtherVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsOtherVendor);
            IsFaxNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsFaxNotified);
            NotificationFaxNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationFaxNumber);
            NotificationFaxExtension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationFaxExtension);
            IsEmailNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsEmailNotified);
            NotificationEmail = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail);
            NotificationEmail2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail2);
            NotificationEmail3 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail3);
            Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
            // Contacts are read with the version number, unlike the phones read earlier.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Contacts, XmlTag.Contacts);
            AllowElectronicOrdering = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.AllowElectronicOrdering);
            MasterVendorLocationName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MasterVendorLocationName);
            MasterVendorID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MasterVendorID);
            MasterVendorLocationID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MasterVendorLocationID);
            // A null result becomes false.
            IsPreferredVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsPreferredVendor) ?? false;
        }

        /// <summary>
        /// Writes the sequence ReadXml expects. Most fields are written unconditionally, while
        /// Notes and the last five elements go through version-aware writers that also receive a
        /// second number; ReadXml reads those same elements with plain optional readers.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            Address.WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WebAddress, WebAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EmailAddress, EmailAddress);
            CollectionXmlConverter.WriteFullXml(xmlWriter, PhoneNumbers, XmlTag.PhoneNumbers);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountNumber, AccountNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaymentTermDays, PaymentTermDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AverageDeliveryDays, AverageDeliveryDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DiscountPercent, DiscountPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RebatePercent, RebatePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderFooter, PurchaseOrderFooter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RestockChargePercent, RestockChargePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RestockFlatFee, RestockFlatFee);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DefaultInvoicePaymentType, DefaultInvoicePaymentType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPartOrSubletVendor, IsPartOrSubletVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRentalVendor, IsRentalVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTowVendor, IsTowVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsOtherVendor, IsOtherVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsFaxNotified, IsFaxNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationFaxNumber, NotificationFaxNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationFaxExtension, NotificationFaxExtension);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsEmailNotified, IsEmailNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail, NotificationEmail);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail2, NotificationEmail2);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail3, NotificationEmail3);
            // Notes is written through a required, version-aware writer with the number 3, while
            // ReadXml reads it as an optional element.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.Notes, versionNumber, 3, Notes);
            // Contacts pass the version number to the collection converter, mirroring ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Contacts, XmlTag.Contacts);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AllowElectronicOrdering, versionNumber, 31, AllowElectronicOrdering);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorLocationName, versionNumber, 31, MasterVendorLocationName);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorID, versionNumber, 31, MasterVendorID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorLocationID, versionNumber, 32, MasterVendorLocationID);
            // IsPreferredVendor is written with a required version-aware writer but read back as
            // an optional boolean that defaults to false.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsPreferredVendor, versionNumber, 46, IsPreferredVendor);
        }
        #endregion

        #region Overrided methods for IComparable interface

        /// <summary>
        /// Orders vendors by ordinal comparison of Name, so the order is case-sensitive and
        /// culture-independent: "Zeta" sorts before "alpha" because 'Z' (90) is below 'a' (97), and
        /// a null Name sorts before any non-null one. A non-null argument of another type raises
        /// ArgumentException naming its type.
        /// </summary>
        public int CompareTo(object obj)
        {
            var vendor = obj as Vendor;

            if (vendor == null)
            {
                string message = string.Format("Trying to Compare a Vendor to a {0}", obj.GetType());
                throw new ArgumentException(message);
            }
            return string.CompareOrdinal(Name, vendor.Name);
        }

        #endregion
    }
}
