/*
 * Holds the settings of one accounting group and converts them to and from versioned XML. The
 * settings cover the accounting package it targets, that package's account names, paths and
 * connection values, and the repair facilities, accounts, payment accounts and vendors attached to
 * it. WriteXml emits the elements in a fixed sequence and ReadXml consumes them in that same
 * sequence, so the two methods must change together. The versionNumber given to WriteXml controls
 * which elements go through version-aware helpers and, below 19, which vendors are written at all.
 * When reading, several missing elements are filled with defaults rather than left empty, most
 * notably the customer format type, which is derived from the package type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.One.DomainObjects
{
    #region Class Description
    #endregion Class Description
    public class AccountingGroup : XmlVersionConvertableBase
    {
        #region XML Definition
        /// <summary>
        /// Element names shared by ReadXml and WriteXml; renaming a constant changes the stored
        /// format in both directions, so XML written under the old name would no longer be matched
        /// on read.
        /// </summary>
        private static class XmlTag
        {
            #region Public Class Data Members
            public const string Root = "accountingGroup";
            public const string ID = "ID";
            public const string Name = "name";
            public const string AccountingPackageType = "accountingPackageType";
            public const string AccountsReceivableAccount = "accountsReceivableAccount";
            public const string AccountsPayableAccount = "accountsPayableAccount";
            public const string SalesTaxPayableAccount = "salesTaxPayableAccount";
            public const string SalesTaxPayableItem = "salesTaxPayableItem";
            public const string QBCompanyFile = "QBCompanyFile";
            public const string QBAccountsReceivableAccountName = "qbARAccountName";
            public const string QBAccountsPayableAccountName = "qbAPAccountName";
            public const string QBUndepositedFundsAccountName = "qbUFAccountName";
            public const string QBUsePurchaseItems = "qbUsePurchaseItems";
            public const string QBSalesTaxRateName = "qbSalesTaxRateName";
            public const string QBSalesTaxAutoCalculation = "qbSalesTaxAutoCalculation";
            public const string BWImportDirectory = "bwImportDirectory";
            public const string BWAccessLocation = "bwAccessLocation";
            public const string BWCompanyCode = "bwCompanyCode";
            public const string BWLogin = "bwLogin";
            public const string BWPassword = "bwPassword";
            public const string BWDsn = "bwDsn";
            /// <summary>
            /// Element name under which the MasExportDirectory property is stored.
            /// </summary>
            public const string MASImportDirectory = "masImportDirectory";
            public const string DgpDatabaseInstance = "dgpDatabaseInstance";
            public const string DgpDatabaseName = "dgpDatabaseName";
            public const string DgpAccountFormat = "dgpAccountFormat";
            public const string CustomerFormatType = "customerFormatType";
            public const string CustomerFormatUseInsuranceIfExists = "customerFormatUseInsuranceIfExists";
            public const string RepairFacilities = "repairFacilities";
            public const string Accounts = "accounts";
            public const string PaymentAccounts = "paymentAccounts";
            public const string Vendors = "vendors";
            public const string BWExportCreditsAsNegativeInvoices = "bwExportCreditsAsNegativeInvoices";
            public const string LawsonExportDirectory = "lawsonExportDirectory";
            public const string LawsonCompanyCode = "lawsonCompanyCode";
            public const string LawsonAccountsReceivableAccountName = "lawsonAccountsReceivableAccountName";
            public const string ExportNegativeInvoiceSupplements = "exportNegativeInvoiceSupplements";
            #endregion Public Class Data Members
        }
        #endregion XML Definition

        #region Public Class Data Members
        /// <summary>
        /// Collection of repair facility IDs.  This group is used for accounting the repair
        /// facilities in the list.  If the list is empty, this group is used to account all
        /// repair facilities not used by any other group.
        /// </summary>
        public readonly List<AccountingGroupRepairFacility> RepairFacilities = new List<AccountingGroupRepairFacility>();

        /// <summary>
        /// Readonly, so ReadXml fills this existing list through the versioned collection reader
        /// instead of assigning a new one; anyone holding the reference sees the loaded entries.
        /// </summary>
        public readonly List<AccountingGroupAccount> Accounts = new List<AccountingGroupAccount>();

        /// <summary>
        /// Loaded and saved with the versioned collection converter as well, directly after
        /// Accounts in the stream.
        /// </summary>
        public readonly List<AccountingGroupPaymentAccount> PaymentAccounts = new List<AccountingGroupPaymentAccount>();

        /// <summary>
        /// After ReadXml this list is sorted by the vendor type's default ordering; for versions
        /// below 19 WriteXml writes only a filtered subset of it.
        /// </summary>
        public readonly List<AccountingGroupVendor> Vendors = new List<AccountingGroupVendor>();
        #endregion Public Class Data Members

        #region Construction
        public AccountingGroup()
        { }
        #endregion Construction

        #region Public Properties
        /// <summary>
        /// Nullable: written as an optional element and read back as null when the element is
        /// missing.
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Read and written as a required element, unlike most settings here.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Stored as the enum's integer value and parsed back by ID; ReadXml also uses it to pick
        /// the CustomerFormatType default when that element is absent.
        /// </summary>
        public AccountingPackageType AccountingPackageType { get; set; }

        public string AccountsPayableAccount { get; set; }
        public string AccountsReceivableAccount { get; set; }

        /// <summary>
        /// Name of sales tax payable account in the accounting package.
        /// 
        /// <para>This is only used for X1 Quickbooks group.</para>
        /// </summary>
        public string SalesTaxPayableAccount { get; set; }

        /// <summary>
        /// Name of sales tax item in the accounting package.
        /// 
        /// <para>This is only used for X1 Quickbooks group.</para>
        /// </summary>
        public string SalesTaxPayableItem { get; set; }

        /// <summary>
        /// Path to Quickbooks & Check company file.
        /// </summary>
        public string QuickBooksCompanyFile { get; set; }

        public string QuickBooksAccountsReceivableAccountName { get; set; }

        public string QuickBooksAccountsPayableAccountName { get; set; }

        public string QuickBooksUndepositedFundsAccountName { get; set; }

        /// <summary>
        /// Three-state: ReadXml leaves it null when the element is missing, unlike the plain bool
        /// settings, which fall back to false.
        /// </summary>
        public bool? QuickBooksUsePurchaseItems { get; set; }

        public string QuickBooksSalesTaxRateName { get; set; }

        /// <summary>
        /// Like QuickBooksUsePurchaseItems, this stays null when absent; it is the last element
        /// both read and written.
        /// </summary>
        public bool? QuickBooksSalesTaxAutoCalculation { get; set; }

        /// <summary>
        /// Path to import directory.
        /// </summary>
        public string BusinessWorksImportDirectory { get; set; }

        /// <summary>
        /// Needed for the MCS version, this defines the DB Access string.
        /// </summary>
        public string BusinessWorksAccessLocation { get; set; }

        /// <summary>
        /// Company corresponding to the database.
        /// </summary>
        public string BusinessWorksCompanyCode { get; set; }

        public string BusinessWorksLogin { get; set; }

        public string BusinessWorksPassword { get; set; }

        public string BusinessWorksDsn { get; set; }

        /// <summary>
        /// Path to Account Master directory.
        /// </summary>
        public string MasExportDirectory { get; set; }

        /// <summary>
        /// Name of Data Gateway Platform SQL Server instance.
        /// </summary>
        public string DgpDatabaseInstance { get; set; }

        /// <summary>
        /// Name of Data Gateway Platform SQL Server database.
        /// </summary>
        public string DgpDatabaseName { get; set; }

        /// <summary>
        /// This is the sub party account.
        /// </summary>
        public string DgpAccountFormat { get; set; }

        /// <summary>
        /// The three Lawson settings are written through the version-aware helper with 18 and read
        /// as optional elements, so a missing element yields null.
        /// </summary>
        public string LawsonExportDirectory { get; set; }

        public string LawsonCompanyCode { get; set; }

        public string LawsonAccountsReceivableAccountName { get; set; }

        /// <summary>
        /// The format of transactions to the customer used to invoice.
        /// </summary>
        public AccountingGroupCustomerFormatType CustomerFormatType { get; set; }

        /// <summary>
        /// Flag indicating whether to use the insurance company as the customer, rather
        /// than the <see cref="CustomerFormatType">customer format</see>.
        /// </summary>
        public bool CustomerFormatUseInsuranceIfExists { get; set; }

        /// <summary>
        /// ReadXml sets this to false when its element is missing; WriteXml passes 13 to the
        /// version-aware helper for it.
        /// </summary>
        public bool BusinessWorksExportCreditsAsNegativeInvoices { get; set; }

        /// <summary>
        /// Same pattern as the flag above, with 30 as the version passed to the writer.
        /// </summary>
        public bool ExportNegativeInvoiceSupplements { get; set; }
        #endregion Public Properties

        #region Overrides
        /// <summary>
        /// Supplies accountingGroup as the root element name for this object's XML.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the elements in exactly the order WriteXml writes them, so a new element must go
        /// at the same position in both methods. Only Name and AccountingPackageType are read as
        /// required. The other scalars are optional and come back null, or false where a ?? default
        /// is applied.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);

            AccountingPackageType = XmlUtility.ReadRequiredElementAsEnumID<AccountingPackageType>(
                xmlReader,
                XmlTag.AccountingPackageType);

            AccountsReceivableAccount = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AccountsReceivableAccount);
            AccountsPayableAccount = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AccountsPayableAccount);
            SalesTaxPayableAccount = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SalesTaxPayableAccount);
            SalesTaxPayableItem = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SalesTaxPayableItem);

            QuickBooksCompanyFile = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QBCompanyFile);

            QuickBooksAccountsReceivableAccountName = XmlUtility.ReadOptionalElement(
                xmlReader,
                XmlTag.QBAccountsReceivableAccountName);
            
            QuickBooksAccountsPayableAccountName = XmlUtility.ReadOptionalElement(
                xmlReader,
                XmlTag.QBAccountsPayableAccountName);
            
            QuickBooksUndepositedFundsAccountName = XmlUtility.ReadOptionalElement(
                xmlReader,
                XmlTag.QBUndepositedFundsAccountName);
            
            QuickBooksUsePurchaseItems = XmlUtility.ReadOptionalElementAsBoolean(
                xmlReader,
                XmlTag.QBUsePurchaseItems);
            
            // The BusinessWorks settings are plain optional strings; each reads as null when its
            // element is absent.
            BusinessWorksImportDirectory = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWImportDirectory);
            BusinessWorksAccessLocation = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWAccessLocation);
            BusinessWorksCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWCompanyCode);
            BusinessWorksLogin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWLogin);
            BusinessWorksPassword = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWPassword);
            BusinessWorksDsn = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BWDsn);

            // The masImportDirectory element fills MasExportDirectory.
            MasExportDirectory = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MASImportDirectory);

            DgpDatabaseInstance = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DgpDatabaseInstance);
            DgpDatabaseName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DgpDatabaseName);
            DgpAccountFormat = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DgpAccountFormat);

            // Read by enum name, matching the Enum-typed write; null here means the element was
            // missing.
            AccountingGroupCustomerFormatType? customerFormatType =
                XmlUtility.ReadOptionalElementAsEnumName<AccountingGroupCustomerFormatType>(
                    xmlReader,
                    XmlTag.CustomerFormatType);

            // If the customer format type is not provided, set it based on the package type.
            if (customerFormatType != null)
            {
                CustomerFormatType = customerFormatType.Value;
            }
            else
            {
                // Example: with no customerFormatType element and package QuickBooksOnline, the
                // result is VehicleOwner; the same XML with any package other than QuickBooks or
                // QuickBooksOnline gives RepairOrderNumber. This fallback relies on
                // AccountingPackageType having been read earlier in this method.
                CustomerFormatType = AccountingPackageType == AccountingPackageType.QuickBooks ||
                                     AccountingPackageType == AccountingPackageType.QuickBooksOnline ?
                    AccountingGroupCustomerFormatType.VehicleOwner :
                    AccountingGroupCustomerFormatType.RepairOrderNumber;
            }

            // A missing element reads as false.
            CustomerFormatUseInsuranceIfExists = XmlUtility.ReadOptionalElementAsBoolean(
                xmlReader,
                XmlTag.CustomerFormatUseInsuranceIfExists) ?? false;

            // Repair facilities and vendors are read with the plain reader, while accounts and
            // payment accounts use the versioned reader.
            CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilities, XmlTag.RepairFacilities);

            // Both reads pass versionNumber on to the collection converter; reading Accounts
            // before PaymentAccounts mirrors the order in WriteXml.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Accounts, XmlTag.Accounts);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, PaymentAccounts, XmlTag.PaymentAccounts);

            CollectionXmlConverter.ReadFullXml(xmlReader, Vendors, XmlTag.Vendors);
            // Uses List.Sort with the default comparer, so the vendor type must supply a default
            // ordering. WriteXml does not sort the full list for version 19 and above, so this
            // sort is what orders the vendors after a round trip.
            Vendors.Sort();

            // The elements from here on come after the collections in the stream; each boolean
            // falls back to false when its element is missing.
            BusinessWorksExportCreditsAsNegativeInvoices = XmlUtility.ReadOptionalElementAsBoolean(
                xmlReader,
                XmlTag.BWExportCreditsAsNegativeInvoices) ?? false;

            LawsonExportDirectory = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LawsonExportDirectory);
            LawsonCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LawsonCompanyCode);

            LawsonAccountsReceivableAccountName = XmlUtility.ReadOptionalElement(
                xmlReader,
                XmlTag.LawsonAccountsReceivableAccountName);

            ExportNegativeInvoiceSupplements = XmlUtility.ReadOptionalElementAsBoolean(
                xmlReader,
                XmlTag.ExportNegativeInvoiceSupplements) ?? false;

            // Read last because WriteXml writes the two sales-tax settings last.
            QuickBooksSalesTaxRateName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QBSalesTaxRateName);
            QuickBooksSalesTaxAutoCalculation = XmlUtility.ReadOptionalElementAsBoolean(
                xmlReader,
                XmlTag.QBSalesTaxAutoCalculation);
        }

        /// <summary>
        /// Writes the elements in the order ReadXml expects. Most elements use the plain helpers.
        /// The later ones go through version-aware helpers, each given both the caller's
        /// versionNumber and the number tied to that element (3, 13, 18, 30 or 42).
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);

            // Writes the numeric value of the package type, which ReadXml parses back by ID.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingPackageType, (int)AccountingPackageType);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountsReceivableAccount, AccountsReceivableAccount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountsPayableAccount, AccountsPayableAccount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SalesTaxPayableAccount, SalesTaxPayableAccount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SalesTaxPayableItem, SalesTaxPayableItem);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QBCompanyFile, QuickBooksCompanyFile);

            XmlUtility.WriteOptionalElement(
                xmlWriter,
                XmlTag.QBAccountsReceivableAccountName,
                QuickBooksAccountsReceivableAccountName);
            
            XmlUtility.WriteOptionalElement(
                xmlWriter,
                XmlTag.QBAccountsPayableAccountName,
                QuickBooksAccountsPayableAccountName);
            
            XmlUtility.WriteOptionalElement(
                xmlWriter,
                XmlTag.QBUndepositedFundsAccountName,
                QuickBooksUndepositedFundsAccountName);
            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QBUsePurchaseItems, QuickBooksUsePurchaseItems);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWImportDirectory, BusinessWorksImportDirectory);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWAccessLocation, BusinessWorksAccessLocation);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWCompanyCode, BusinessWorksCompanyCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWLogin, BusinessWorksLogin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWPassword, BusinessWorksPassword);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BWDsn, BusinessWorksDsn);
            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MASImportDirectory, MasExportDirectory);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DgpDatabaseInstance, DgpDatabaseInstance);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DgpDatabaseName, DgpDatabaseName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DgpAccountFormat, DgpAccountFormat);

            // The Enum cast passes the value to the helper's Enum-typed parameter. ReadXml parses
            // this element by enum name and derives a default from the package type if it is
            // missing.
            XmlUtility.WriteRequiredElementVersionXml(
                xmlWriter,
                XmlTag.CustomerFormatType,
                versionNumber,
                3,
                (Enum)CustomerFormatType);

            XmlUtility.WriteRequiredElementVersionXml(
                xmlWriter,
                XmlTag.CustomerFormatUseInsuranceIfExists,
                versionNumber,
                3,
                CustomerFormatUseInsuranceIfExists);

            // Repair facilities use the non-versioned converter, matching the plain read in
            // ReadXml.
            CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilities, XmlTag.RepairFacilities);

            // Accounts are written with the versioned writer and read with the versioned reader.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Accounts, XmlTag.Accounts);
            CollectionXmlConverter.WriteFullVersionXml(
                xmlWriter, versionNumber, PaymentAccounts, XmlTag.PaymentAccounts);

            // Older versions only receive the vendors that have an external accounting ID.
            List<AccountingGroupVendor> vendors = Vendors;
            // Example: with versionNumber 18, vendor A with an ExternalAccountingID and vendor B
            // whose ID is null or empty, only A is written. With 19 or higher, both are written in
            // the list's current order.
            if (versionNumber < 19)
            {
                // The filter writes a sorted copy, so Vendors itself keeps every vendor.
                List<AccountingGroupVendor> vendorsWithExternalAccountingIDs =
                    Vendors.Where(x => !string.IsNullOrEmpty(x.ExternalAccountingID)).ToList();

                vendorsWithExternalAccountingIDs.Sort();
                vendors = vendorsWithExternalAccountingIDs;
            }

            CollectionXmlConverter.WriteFullXml(xmlWriter, vendors, XmlTag.Vendors);

            // Paired with the ?? false fallback in ReadXml.
            XmlUtility.WriteRequiredElementVersionXml(
                xmlWriter,
                XmlTag.BWExportCreditsAsNegativeInvoices,
                versionNumber,
                13,
                BusinessWorksExportCreditsAsNegativeInvoices);

            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter, 
                XmlTag.LawsonExportDirectory, 
                versionNumber, 
                18, 
                LawsonExportDirectory);

            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter, 
                XmlTag.LawsonCompanyCode, 
                versionNumber, 
                18, 
                LawsonCompanyCode);

            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter, 
                XmlTag.LawsonAccountsReceivableAccountName, 
                versionNumber, 
                18, 
                LawsonAccountsReceivableAccountName);

            XmlUtility.WriteRequiredElementVersionXml(
                xmlWriter,
                XmlTag.ExportNegativeInvoiceSupplements,
                versionNumber,
                30,
                ExportNegativeInvoiceSupplements);
            
            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter,
                XmlTag.QBSalesTaxRateName,
                versionNumber,
                42,
                QuickBooksSalesTaxRateName);

            // ReadXml reads this element without a default, so a null value stays null when the
            // element is absent.
            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter,
                XmlTag.QBSalesTaxAutoCalculation,
                versionNumber,
                42,
                QuickBooksSalesTaxAutoCalculation);
        }
        #endregion Overrides
    }
}
