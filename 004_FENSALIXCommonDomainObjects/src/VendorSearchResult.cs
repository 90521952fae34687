/*
 * Defines a vendor record with its XML form, plus a list type that turns such records into Vendor
 * objects. String setters trim their input and run a length check before storing, and decimal
 * setters round to fixed places, so data read from XML meets the same rules as data set in code.
 * ReadXml and WriteXml walk one fixed element sequence, with the nested address, phone list and
 * contact list at set points, so the two must change together. The trailing elements go through
 * version-aware writers that take the requested format number and a minimum version.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Uses the versioned XML contract: both ReadXml and WriteXml receive a format number, which is
    /// passed on to the contact list and the version-aware writes.
    /// </summary>
    public class VendorSearchResult : XmlVersionConvertableBase
    {

        public VendorSearchResult()
        {
            // Goes through the setter, so the stored value is 0.000 with a scale of 3 rather than
            // plain 0, and its ToString gives "0.000".
            this.DiscountPercent = 0;

            // Sets OnAccount explicitly rather than leaving the enum's default value.
            this.DefaultInvoicePaymentType = InvoicePaymentType.OnAccount;
        }

        /// <summary>
        /// Readonly, so the address object is never replaced; ReadXml and WriteXml work on this
        /// same instance.
        /// </summary>
        public readonly ContactAddress Address = new ContactAddress();
        /// <summary>
        /// Public mutable lists; ReadXml hands these same instances to the collection converter for
        /// the phoneNumbers and contacts elements.
        /// </summary>
        public List<ContactPhone> PhoneNumbers = new List<ContactPhone>();
        public List<VendorContact> Contacts = new List<VendorContact>();

        /// <summary>
        /// ID is a nullable 64-bit value and is written and read through the optional-element
        /// helpers.
        /// </summary>
        public long? ID { get; set; }
        public int? RepairFacilityID { get; set; }

        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // Stores the trimmed form, not the raw input, after checking it against a length
                // of 1 to 100; Name is the only checked string here whose minimum is 1, all the
                // others allow 0.
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Name", trimmedValue, 1, 100, true);
                _name = trimmedValue;
            }
        }

        private string _webAddress;
        public string WebAddress
        {
            get { return _webAddress; }
            set
            {
                // Same trim-then-check pattern with a range of 0 to 128; the check runs before the
                // assignment, so if it throws, the previous value stays.
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("WebAddress", trimmedValue, 0, 128, true);
                _webAddress = trimmedValue;
            }
        }

        private string _emailAddress;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("EmailAddress", trimmedValue, 0, 128, true);
                _emailAddress = trimmedValue;
            }
        }

        private string _accountNumber;
        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // Range 0 to 50 characters after trimming.
                Asserter.AssertIsValidString("AccountNumber", trimmedValue, 0, 50, true);
                _accountNumber = trimmedValue;
            }
        }
       
        /// <summary>
        /// Plain integers with no range check in their setters, so any int, including a negative
        /// one, is stored.
        /// </summary>
        public int PaymentTermDays { get; set; }
        public int AverageDeliveryDays { get; set; }
     
        private decimal _discountPercent;
        public decimal DiscountPercent
        {
            get { return _discountPercent; }
            // Multiplying by 1.000m raises the decimal scale to at least 3 before rounding to 3
            // places away from zero: 5 becomes 5.000, 12.34567 becomes 12.346, and the midpoint
            // 2.0005 becomes 2.001.
            set { _discountPercent = decimal.Round(value * 1.000m, 3, System.MidpointRounding.AwayFromZero); }
        }

        private decimal _rebatePercent;    
        public decimal RebatePercent
        {
            get { return _rebatePercent; }
            // Same approach with two places: 7.5 becomes 7.50, 7.125 becomes 7.13 and -7.125
            // becomes -7.13, because midpoints round away from zero rather than to the even digit,
            // which would give 7.12.
            set { _rebatePercent = decimal.Round(value * 1.00m, 2, System.MidpointRounding.AwayFromZero); }
        }

        private string _purchaseOrderFooter;
        public string PurchaseOrderFooter
        {
            get { return _purchaseOrderFooter; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // Allows up to 1000 characters, the widest limit of the checked strings.
                Asserter.AssertIsValidString("PurchaseOrderFooter", trimmedValue, 0, 1000, true);
                _purchaseOrderFooter = trimmedValue;
            }
        }
     
        private decimal _restockChargePercent;
        public decimal RestockChargePercent
        {
            get { return _restockChargePercent; }
            // Rounded like RebatePercent to two places; nothing limits the range, so values above
            // 100 or below 0 are kept.
            set { _restockChargePercent = decimal.Round(value * 1.00m, 2, System.MidpointRounding.AwayFromZero); }
        }
       
        private decimal _restockFlatFee;
        public decimal RestockFlatFee
        {
            get { return _restockFlatFee; }
            // A flat amount rounded to two places, e.g. 15.005 becomes 15.01 and 15 becomes 15.00.
            set { _restockFlatFee = decimal.Round(value * 1.00m, 2, System.MidpointRounding.AwayFromZero); }
        }

        private InvoicePaymentType _defaultInvoicePaymentType;
        public InvoicePaymentType DefaultInvoicePaymentType
        {
            get { return _defaultInvoicePaymentType; }
            // No checks here, so any value of the enum's underlying type, including an undefined
            // one cast in, is stored.
            set { _defaultInvoicePaymentType = value; }
        }
        
        /// <summary>
        /// The vendor-kind flags are independent booleans; nothing here stops several from being
        /// true at once or all from being false.
        /// </summary>
        public bool IsPartOrSubletVendor { get; set; }
        public bool IsRentalVendor { get; set; }
        public bool IsTowVendor { get; set; }
        public bool IsOtherVendor { get; set; }
        /// <summary>
        /// The notification flags are kept apart from the fax number and email addresses, and
        /// setting a flag does not require those values to be filled.
        /// </summary>
        public bool IsFaxNotified { get; set; }
        public bool IsEmailNotified { get; set; }

        private string _notificationFaxNumber;
        public string NotificationFaxNumber
        {
            get { return _notificationFaxNumber; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // Fax number allows 0 to 10 characters after trimming; the extension below allows
                // 0 to 8.
                Asserter.AssertIsValidString("NotificationFaxNumber", trimmedValue, 0, 10, true);
                _notificationFaxNumber = trimmedValue;
            }
        }

        private string _notificationFaxExtension;
        public string NotificationFaxExtension
        {
            get { return _notificationFaxExtension; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationFaxExtension", trimmedValue, 0, 8, true);
                _notificationFaxExtension = trimmedValue;
            }
        }

        private string _notificationEmail;
        public string NotificationEmail
        {
            get { return _notificationEmail; }
            set
            {
                // The three notification email properties share the 0 to 128 rule but are separate
                // fields, each read and written as its own optional element.
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail", trimmedValue, 0, 128, true);
                _notificationEmail = trimmedValue;
            }
        }

        private string _notificationEmail2;
        public string NotificationEmail2
        {
            get { return _notificationEmail2; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail2", trimmedValue, 0, 128, true);
                _notificationEmail2 = trimmedValue;
            }
        }

        private string _notificationEmail3;
        public string NotificationEmail3
        {
            get { return _notificationEmail3; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NotificationEmail3", trimmedValue, 0, 128, true);
                _notificationEmail3 = trimmedValue;
            }
        }

        public int? OptionalOemSupplierExternalID { get; set; }
        public int? ReconditionedSupplierExternalID { get; set; }
        public int? AftermarketSupplierExternalID { get; set; }
        public bool IsHidden { get; set; }
        /// <summary>
        /// Notes has no trimming or length check, unlike the other string properties.
        /// </summary>
        public string Notes { get; set; }
        public bool AllowElectronicOrdering { get; set; }
        public int? MasterVendorID { get; set; }
        public int? MasterVendorLocationID { get; set; }
        /// <summary>
        /// Nullable booleans keep null as a third state distinct from false, whereas
        /// AllowElectronicOrdering is a plain bool.
        /// </summary>
        public bool? IsPreferredVendor { get; set; }
        public bool? IsOemVendor { get; set; }
        public int? RecycledSupplierExternalID { get; set; }

        #region "XML"

        /// <summary>
        /// Element names shared by ReadXml and WriteXml; renaming one changes the XML format, and
        /// documents already written with the old name will no longer match when read.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "vendorSearchResult";

            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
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
            /// <summary>
            /// The element name is invoicePaymentType, which differs from the property name.
            /// </summary>
            public const string DefaultInvoicePaymentType = "invoicePaymentType";
            public const string IsPartOrSubletVendor = "isPartOrSubletVendor";
            public const string IsRentalVendor = "isRentalVendor";
            public const string IsTowVendor = "isTowVendor";
            public const string IsOtherVendor = "isOtherVendor";
            public const string OptionalOemSupplierExternalID = "optionalOemSupplierExternalID";
            public const string ReconditionedSupplierExternalID = "reconditionedSupplierExternalID";
            public const string AftermarketSupplierExternalID = "aftermarketSupplierExternalID";
            public const string IsFaxNotified = "isFaxNotified";
            public const string NotificationFaxNumber = "notificationFaxNumber";
            public const string NotificationFaxExtension = "notificationFaxExtension";
            public const string IsEmailNotified = "isEmailNotified";
            public const string NotificationEmail = "notificationEmail";
            public const string NotificationEmail2 = "notificationEmail2";
            public const string NotificationEmail3 = "notificationEmail3";
            public const string IsHidden = "isHidden";
            public const string Notes = "notes";
            public const string Contacts = "contacts";
            public const string AllowElectronicOrdering = "allowElectronicOrdering";
            public const string MasterVendorID = "masterVendorID";
            public const string MasterVendorLocationID = "masterVendorLocationID";
            public const string IsPreferredVendor = "isPreferredVendor";
            public const string IsOemVendor = "isOemVendor";
            public const string RecycledSupplierExternalID = "recycledSupplierExternalID";
        }

        /// <summary>
        /// Static copy of the root name so callers can locate the element without an instance; it
        /// returns the same constant as XmlTagRoot.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads child elements in exactly the order WriteXml writes them, assigning through the
        /// property setters so the trim, length and rounding rules apply to incoming data.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            //Preconditions:
            //reader is at start of my root element

            this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

            // Name is read as required and goes through its setter, so a name longer than 100
            // characters after trimming meets the same check as in code.
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            ((XmlConvertableBase)Address).ReadXml(xmlReader);
            this.WebAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WebAddress);
            this.EmailAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EmailAddress);
            // Phone numbers use the converter without a version number; contacts further down use
            // the version-aware one.
            CollectionXmlConverter.ReadFullXml(xmlReader, this.PhoneNumbers, XmlTag.PhoneNumbers);
            // Account number and purchase order footer are read with the required reader, while
            // their setters accept empty values.
            this.AccountNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AccountNumber);
            this.PaymentTermDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PaymentTermDays);
            this.AverageDeliveryDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AverageDeliveryDays);
            // Decimals pass through the rounding setters, so an incoming discountPercent of 1.2345
            // is stored as 1.235.
            this.DiscountPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.DiscountPercent);
            this.RebatePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RebatePercent);
            this.PurchaseOrderFooter = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PurchaseOrderFooter);
            this.RestockChargePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RestockChargePercent);
            this.RestockFlatFee = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RestockFlatFee);
            // The payment type is read by enum name.
            this.DefaultInvoicePaymentType = XmlUtility.ReadRequiredElementAsEnumName<InvoicePaymentType>(xmlReader, XmlTag.DefaultInvoicePaymentType);
            this.IsPartOrSubletVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPartOrSubletVendor);
            this.IsRentalVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRentalVendor);
            this.IsTowVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTowVendor);
            this.IsOtherVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsOtherVendor);
            this.OptionalOemSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.OptionalOemSupplierExternalID);
            this.ReconditionedSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReconditionedSupplierExternalID);
            this.AftermarketSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AftermarketSupplierExternalID);
            this.IsFaxNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsFaxNotified);
            this.NotificationFaxNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationFaxNumber);
            this.NotificationFaxExtension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationFaxExtension);
            this.IsEmailNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsEmailNotified);
            this.NotificationEmail = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail);
            this.NotificationEmail2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail2);
            this.NotificationEmail3 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NotificationEmail3);
            this.IsHidden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsHidden);
            this.Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
            // Contacts receive versionNumber, so their nested format follows the requested
            // version.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.Contacts, XmlTag.Contacts);

            //since 31:
            this.AllowElectronicOrdering = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.AllowElectronicOrdering) ?? false;
            this.MasterVendorID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MasterVendorID);

            //since 32
            this.MasterVendorLocationID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.MasterVendorLocationID);
            // since 46
            this.IsPreferredVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsPreferredVendor);
            this.IsOemVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsOemVendor);

            this.RecycledSupplierExternalID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RecycledSupplierExternalID);
        }

        /// <summary>
        /// Writes the sequence ReadXml expects, using values as stored, so decimals keep the scale
        /// their setters gave them, e.g. a discount set to 5 is written from the stored 5.000.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            //Preconditions:
            //writer is at start of my root element

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
            ((XmlConvertableBase)Address).WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WebAddress, this.WebAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EmailAddress, this.EmailAddress);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.PhoneNumbers, XmlTag.PhoneNumbers);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountNumber, this.AccountNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaymentTermDays, this.PaymentTermDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AverageDeliveryDays, this.AverageDeliveryDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DiscountPercent, this.DiscountPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RebatePercent, this.RebatePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderFooter, this.PurchaseOrderFooter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RestockChargePercent, this.RestockChargePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RestockFlatFee, this.RestockFlatFee);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DefaultInvoicePaymentType, this.DefaultInvoicePaymentType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPartOrSubletVendor, this.IsPartOrSubletVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRentalVendor, this.IsRentalVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTowVendor, this.IsTowVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsOtherVendor, this.IsOtherVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OptionalOemSupplierExternalID, this.OptionalOemSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReconditionedSupplierExternalID, this.ReconditionedSupplierExternalID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AftermarketSupplierExternalID, this.AftermarketSupplierExternalID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsFaxNotified, this.IsFaxNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationFaxNumber, this.NotificationFaxNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationFaxExtension, this.NotificationFaxExtension);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsEmailNotified, this.IsEmailNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail, this.NotificationEmail);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail2, this.NotificationEmail2);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NotificationEmail3, this.NotificationEmail3);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsHidden, this.IsHidden);
            // Notes and every element after the contact list go through version-aware writers
            // given versionNumber and a minimum version (3, 31, 32, 46 or 47), so what is emitted
            // depends on the format requested.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.Notes, versionNumber, 3, this.Notes);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.Contacts, XmlTag.Contacts);
            //since 31:
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.AllowElectronicOrdering, versionNumber, 31, this.AllowElectronicOrdering);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorID, versionNumber, 31, this.MasterVendorID);
            //since 32:
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorLocationID, versionNumber, 32, this.MasterVendorLocationID);
            // since 46
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsPreferredVendor, versionNumber, 46, this.IsPreferredVendor);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsOemVendor, versionNumber, 47, this.IsOemVendor);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RecycledSupplierExternalID, versionNumber, 47, this.RecycledSupplierExternalID);
        }

        #endregion
    }

    /// <summary>
    /// A list of vendor records with a conversion to full Vendor objects.
    /// </summary>
    public sealed class VendorSearchResults : List<VendorSearchResult>
    {
        /// <summary>
        /// Builds a new list with one Vendor per record, in the same order, by passing each record
        /// to the Vendor constructor; an empty collection yields an empty list, and adding to or
        /// removing from the returned list does not change this one.
        /// </summary>
        public System.Collections.Generic.List<Vendor> ToVendorList()
        {
            var returnItems = new System.Collections.Generic.List<Vendor>();
            foreach (var item in this){
                returnItems.Add(new Vendor(item));
            }
            return returnItems;
        }
    }
}
