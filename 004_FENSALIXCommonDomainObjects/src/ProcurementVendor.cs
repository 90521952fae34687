/*
 * Reads and writes a procurement vendor record as XML. The record adds nullable supplier IDs for
 * aftermarket, reconditioned, optional OEM and recycled parts to the fields it inherits from
 * Vendor. ReadXml and WriteXml walk one fixed sequence of child elements, named by the nested
 * XmlTag constants through the XT alias: identity and name, then the address, web and email
 * addresses and phone numbers, then account, pricing, notification and contact fields, then
 * optional ordering and master-vendor fields, then the supplier IDs. The version number passed in
 * reaches only the contacts converter and the two recycled-supplier writes.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

using XT = FENSALIX.Common.DomainObjects.ProcurementVendor.XmlTag;

namespace FENSALIX.Common.DomainObjects
{
    public class ProcurementVendor : Vendor
    {
        /// <summary>
        /// Starts the discount at zero and the default payment type at OnAccount, so an instance
        /// built in code has these values before anything is assigned; ReadXml overwrites both from
        /// the required discountPercent and invoicePaymentType elements.
        /// </summary>
        public ProcurementVendor()
        {
            DiscountPercent = 0.0M;
            DefaultInvoicePaymentType = InvoicePaymentType.OnAccount;
        }


        #region Properties

        /// <summary>
        /// Each of these nullable supplier IDs holds the result of an optional Int32 read and is
        /// written back through WriteOptionalElement, so null is a valid state; the plain and
        /// Default variants are separate elements and are never derived from each other here.
        /// </summary>
        public int? AftermarketSupplierID { get; set; }

        public int? ReconditionedSupplierID { get; set; }

        public int? OptionalOemSupplierID { get; set; }

        public int? DefaultAftermarketSupplierID { get; set; }

        public int? DefaultReconditionedSupplierID { get; set; }

        public int? DefaultOptionalOemSupplierID { get; set; }

        // Version 47
        public int? RecycledSupplierID { get; set; }

        // Version 47
        public int? DefaultRecycledSupplierID { get; set; }

        #endregion


        #region IXmlConvertable Members

        /// <summary>
        /// Static so callers can get the root element name without an instance; XmlTagRoot returns
        /// the same value for the instance-based contract.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XT.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlRootTag; }
        }

        /// <summary>
        /// Consumes child elements from the reader's current position in the same order WriteXml
        /// emits them; because XmlReader moves forward only, an element placed elsewhere in a
        /// document is not found by its read call. Required reads are used for fields every
        /// document carries, and optional reads give nullable results.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The ID is optional and 64-bit on both the read and the write side.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XT.ID);

            Name = XmlUtility.ReadRequiredElement(xmlReader, XT.Name);
            // Address parses its own child elements in place, so its call must keep this slot
            // between name and webAddress, matching WriteXml.
            Address.ReadXml(xmlReader);

            WebAddress = XmlUtility.ReadOptionalElement(xmlReader, XT.WebAddress);
            EmailAddress = XmlUtility.ReadOptionalElement(xmlReader, XT.EmailAddress);
            // Phone numbers are added into the existing PhoneNumbers collection under the
            // phoneNumbers wrapper element rather than replacing the collection.
            CollectionXmlConverter.ReadFullXml(xmlReader, PhoneNumbers, XT.PhoneNumbers);

            AccountNumber = XmlUtility.ReadRequiredElement(xmlReader, XT.AccountNumber);
            PaymentTermDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XT.PaymentTermDays);
            AverageDeliveryDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XT.AverageDeliveryDays);
            DiscountPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XT.DiscountPercent);
            RebatePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XT.RebatePercent);
            PurchaseOrderFooter = XmlUtility.ReadRequiredElement(xmlReader, XT.PurchaseOrderFooter);
            RestockChargePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XT.RestockChargePercent);
            RestockFlatFee = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XT.RestockFlatFee);
            // The enum is read by its member name from the element named invoicePaymentType, not
            // from an element named after the property.
            DefaultInvoicePaymentType = XmlUtility.ReadRequiredElementAsEnumName<InvoicePaymentType>(xmlReader, XT.DefaultInvoicePaymentType);
            IsPartOrSubletVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsPartOrSubletVendor);
            IsRentalVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsRentalVendor);
            IsTowVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsTowVendor);
            IsOtherVendor = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsOtherVendor);
            IsFaxNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsFaxNotified);
            NotificationFaxNumber = XmlUtility.ReadOptionalElement(xmlReader, XT.NotificationFaxNumber);
            NotificationFaxExtension = XmlUtility.ReadOptionalElement(xmlReader, XT.NotificationFaxExtension);
            IsEmailNotified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XT.IsEmailNotified);
            NotificationEmail = XmlUtility.ReadOptionalElement(xmlReader, XT.NotificationEmail);
            NotificationEmail2 = XmlUtility.ReadOptionalElement(xmlReader, XT.NotificationEmail2);
            NotificationEmail3 = XmlUtility.ReadOptionalElement(xmlReader, XT.NotificationEmail3);
            Notes = XmlUtility.ReadOptionalElement(xmlReader, XT.Notes);
            // Only the contacts converter receives versionNumber on the read side, so
            // version-dependent handling of contact elements happens there.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Contacts, XT.Contacts);

            AllowElectronicOrdering = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.AllowElectronicOrdering);
            MasterVendorLocationName = XmlUtility.ReadOptionalElement(xmlReader, XT.MasterVendorLocationName);
            MasterVendorID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.MasterVendorID);
            MasterVendorLocationID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.MasterVendorLocationID);
            // A null result from the reader is replaced by false, so this path never gives
            // IsPreferredVendor a null value; for example, a document with no isPreferredVendor
            // element yields false.
            IsPreferredVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsPreferredVendor) ?? false;
            AftermarketSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.AftermarketSupplierID);
            ReconditionedSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.ReconditionedSupplierID);
            OptionalOemSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.OptionalOemSupplierID);
            DefaultAftermarketSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.DefaultAftermarketSupplierID);
            DefaultReconditionedSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.DefaultReconditionedSupplierID);
            DefaultOptionalOemSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.DefaultOptionalOemSupplierID);

            // Version 47
            RecycledSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.RecycledSupplierID);
            // Both recycled-supplier IDs are read without consulting versionNumber, whereas
            // WriteXml passes the version and 47 to its helper for these two elements.
            DefaultRecycledSupplierID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.DefaultRecycledSupplierID);
        }

        /// <summary>
        /// Must emit elements in exactly the order ReadXml consumes them; adding, removing or
        /// moving an element on one side only makes the other side read the wrong element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XT.ID, ID);

            XmlUtility.WriteRequiredElement(xmlWriter, XT.Name, Name);
            // The address writes its own child elements here, mirroring the position of
            // Address.ReadXml in ReadXml.
            Address.WriteXml(xmlWriter);

            XmlUtility.WriteOptionalElement(xmlWriter, XT.WebAddress, WebAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.EmailAddress, EmailAddress);
            CollectionXmlConverter.WriteFullXml(xmlWriter, PhoneNumbers, XT.PhoneNumbers);

            XmlUtility.WriteRequiredElement(xmlWriter, XT.AccountNumber, AccountNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.PaymentTermDays, PaymentTermDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.AverageDeliveryDays, AverageDeliveryDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.DiscountPercent, DiscountPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.RebatePercent, RebatePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.PurchaseOrderFooter, PurchaseOrderFooter);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.RestockChargePercent, RestockChargePercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.RestockFlatFee, RestockFlatFee);
            // The enum value is passed straight to the writer under the invoicePaymentType tag,
            // while ReadXml parses it back by name with ReadRequiredElementAsEnumName.
            XmlUtility.WriteRequiredElement(xmlWriter, XT.DefaultInvoicePaymentType, DefaultInvoicePaymentType);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsPartOrSubletVendor, IsPartOrSubletVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsRentalVendor, IsRentalVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsTowVendor, IsTowVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsOtherVendor, IsOtherVendor);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsFaxNotified, IsFaxNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.NotificationFaxNumber, NotificationFaxNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.NotificationFaxExtension, NotificationFaxExtension);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.IsEmailNotified, IsEmailNotified);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.NotificationEmail, NotificationEmail);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.NotificationEmail2, NotificationEmail2);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.NotificationEmail3, NotificationEmail3);
            XmlUtility.WriteRequiredElement(xmlWriter, XT.Notes, Notes);
            // versionNumber is passed to the contacts converter, as in ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Contacts, XT.Contacts);

            XmlUtility.WriteOptionalElement(xmlWriter, XT.AllowElectronicOrdering, AllowElectronicOrdering);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.MasterVendorLocationName, MasterVendorLocationName);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.MasterVendorID, MasterVendorID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.MasterVendorLocationID, MasterVendorLocationID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsPreferredVendor, IsPreferredVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.AftermarketSupplierID, AftermarketSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.ReconditionedSupplierID, ReconditionedSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.OptionalOemSupplierID, OptionalOemSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.DefaultAftermarketSupplierID, DefaultAftermarketSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.DefaultReconditionedSupplierID, DefaultReconditionedSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.DefaultOptionalOemSupplierID, DefaultOptionalOemSupplierID);

            // Version 47
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XT.RecycledSupplierID, versionNumber, 47, RecycledSupplierID);
            // Both recycled-supplier writes pass the target version together with 47, the version
            // marked on these properties, to WriteOptionalElementVersionXml.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XT.DefaultRecycledSupplierID, versionNumber, 47, DefaultRecycledSupplierID);
        }

        #endregion


        #region XmlTag Subclass

        /// <summary>
        /// Element names shared by ReadXml and WriteXml through the XT alias; changing a string
        /// here changes both sides together, but documents written with the old name no longer
        /// match.
        /// </summary>
        internal static class XmlTag
        {
            /// <summary>
            /// Returned by both XmlRootTag and XmlTagRoot.
            /// </summary>
            public const string Root = "procurementVendor";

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
            /// <summary>
            /// The XML name is invoicePaymentType even though the constant and property carry the
            /// Default prefix.
            /// </summary>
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
            public const string AftermarketSupplierID = "aftermarketSupplierID";
            public const string ReconditionedSupplierID = "reconditionedSupplierID";
            public const string OptionalOemSupplierID = "optionalOemSupplierID";
            public const string DefaultAftermarketSupplierID = "defaultAftermarketSupplierID";
            public const string DefaultReconditionedSupplierID = "defaultReconditionedSupplierID";
            public const string DefaultOptionalOemSupplierID = "defaultOptionalOemSupplierID";
            
            /// <summary>
            /// Tags for the two properties marked Version 47.
            /// </summary>
            public const string RecycledSupplierID = "recycledSupplierID";
            public const string DefaultRecycledSupplierID = "defaultRecycledSupplierID";
        }

        #endregion
    }
}
