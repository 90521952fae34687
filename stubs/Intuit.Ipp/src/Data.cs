// Stand-in for the Intuit IPP SDK's Intuit.Ipp.Data (not served): the QuickBooks Online v3 entities and
// the members the QuickBooks Online adapter uses, XML-serialized in the v3 namespace.
using System;
using System.Xml.Serialization;

namespace Intuit.Ipp.Data
{
    internal static class Schema
    {
        public const string V3 = "http://schema.intuit.com/finance/v3";
    }

    #region Responses

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class IntuitResponse
    {
        /// <summary>
        /// Only the element names listed here are read into AnyIntuitObject, and XmlSerializer
        /// skips any other. So an Employee answer, or one for any other entity the SDK knows but
        /// this list lacks, leaves AnyIntuitObject null in this stub, while the SDK reads it.
        /// </summary>
        [XmlElement("Account", typeof(Account))]
        [XmlElement("Bill", typeof(Bill))]
        [XmlElement("Class", typeof(Class))]
        [XmlElement("CreditMemo", typeof(CreditMemo))]
        [XmlElement("Customer", typeof(Customer))]
        [XmlElement("Invoice", typeof(Invoice))]
        [XmlElement("Item", typeof(Item))]
        [XmlElement("JournalEntry", typeof(JournalEntry))]
        [XmlElement("Payment", typeof(Payment))]
        [XmlElement("PaymentMethod", typeof(PaymentMethod))]
        [XmlElement("TaxCode", typeof(TaxCode))]
        [XmlElement("Vendor", typeof(Vendor))]
        [XmlElement("VendorCredit", typeof(VendorCredit))]
        [XmlElement("QueryResponse", typeof(QueryResponse))]
        [XmlElement("Fault", typeof(Fault))]
        public object AnyIntuitObject { get; set; }

        [XmlAttribute]
        public DateTime time { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class QueryResponse
    {
        /// <summary>
        /// As in IntuitResponse, only the listed entity elements are read. An Employee, or any
        /// other entity type the SDK handles, is skipped here, which leaves AnyIntuitObjects null
        /// or without those entries where the SDK would hold them.
        /// </summary>
        [XmlElement("Account", typeof(Account))]
        [XmlElement("Bill", typeof(Bill))]
        [XmlElement("Class", typeof(Class))]
        [XmlElement("CreditMemo", typeof(CreditMemo))]
        [XmlElement("Customer", typeof(Customer))]
        [XmlElement("Invoice", typeof(Invoice))]
        [XmlElement("Item", typeof(Item))]
        [XmlElement("JournalEntry", typeof(JournalEntry))]
        [XmlElement("Payment", typeof(Payment))]
        [XmlElement("PaymentMethod", typeof(PaymentMethod))]
        [XmlElement("TaxCode", typeof(TaxCode))]
        [XmlElement("Vendor", typeof(Vendor))]
        [XmlElement("VendorCredit", typeof(VendorCredit))]
        public object[] AnyIntuitObjects { get; set; }

        [XmlAttribute]
        public int startPosition { get; set; }

        [XmlAttribute]
        public int maxResults { get; set; }

        [XmlAttribute]
        public int totalCount { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class Fault
    {
        [XmlElement("Error")]
        public Error[] Error { get; set; }

        [XmlAttribute]
        public string type { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class Error
    {
        public string Message { get; set; }

        public string Detail { get; set; }

        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string element { get; set; }
    }

    #endregion

    #region Entities

    /// <summary>
    /// The SDK's entity classes carry many more elements than the ones declared in this file, such
    /// as custom fields and currency references. XmlSerializer skips any undeclared element on
    /// reading. An entity read and written back through this stub therefore loses those elements,
    /// which it would keep through the SDK.
    /// </summary>
    [XmlType(Namespace = Schema.V3)]
    public abstract class IntuitEntity
    {
        public string Id { get; set; }

        public string SyncToken { get; set; }

        public ModificationMetaData MetaData { get; set; }

        [XmlAttribute]
        public string status { get; set; }

        [XmlAttribute]
        public bool sparse { get; set; }

        [XmlIgnore]
        public bool sparseSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class ModificationMetaData
    {
        public DateTime CreateTime { get; set; }

        public DateTime LastUpdatedTime { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public abstract class NameBase : IntuitEntity
    {
        public string Title { get; set; }

        public string GivenName { get; set; }

        public string MiddleName { get; set; }

        public string FamilyName { get; set; }

        public string CompanyName { get; set; }

        public string DisplayName { get; set; }

        public string PrintOnCheckName { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }

        public TelephoneNumber PrimaryPhone { get; set; }

        public TelephoneNumber AlternatePhone { get; set; }

        public TelephoneNumber Fax { get; set; }

        public EmailAddress PrimaryEmailAddr { get; set; }

        public WebSiteAddress WebAddr { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Customer : NameBase
    {
        public PhysicalAddress BillAddr { get; set; }

        public PhysicalAddress ShipAddr { get; set; }

        public string Notes { get; set; }

        public bool Job { get; set; }

        [XmlIgnore]
        public bool JobSpecified { get; set; }

        public bool BillWithParent { get; set; }

        [XmlIgnore]
        public bool BillWithParentSpecified { get; set; }

        public ReferenceType ParentRef { get; set; }

        public int Level { get; set; }

        [XmlIgnore]
        public bool LevelSpecified { get; set; }

        public string FullyQualifiedName { get; set; }

        public bool Taxable { get; set; }

        [XmlIgnore]
        public bool TaxableSpecified { get; set; }

        public string ResaleNum { get; set; }

        public JobInfo JobInfo { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Vendor : NameBase
    {
        public PhysicalAddress BillAddr { get; set; }

        public string AcctNum { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Item : IntuitEntity
    {
        public string Name { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }

        public string FullyQualifiedName { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Account : IntuitEntity
    {
        public string Name { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }

        public string FullyQualifiedName { get; set; }

        public string AcctNum { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Class : IntuitEntity
    {
        public string Name { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }

        public string FullyQualifiedName { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class PaymentMethod : IntuitEntity
    {
        public string Name { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class TaxCode : IntuitEntity
    {
        public string Name { get; set; }

        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public abstract class Transaction : IntuitEntity
    {
        public string DocNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime TxnDate { get; set; }

        [XmlIgnore]
        public bool TxnDateSpecified { get; set; }

        public string PrivateNote { get; set; }

        [XmlElement("Line")]
        public Line[] Line { get; set; }

        public TxnTaxDetail TxnTaxDetail { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public abstract class SalesTransaction : Transaction
    {
        public ReferenceType CustomerRef { get; set; }

        public MemoRef CustomerMemo { get; set; }

        public PhysicalAddress BillAddr { get; set; }

        public ReferenceType ClassRef { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime DueDate { get; set; }

        [XmlIgnore]
        public bool DueDateSpecified { get; set; }

        public decimal TotalAmt { get; set; }

        [XmlIgnore]
        public bool TotalAmtSpecified { get; set; }

        public decimal Balance { get; set; }

        [XmlIgnore]
        public bool BalanceSpecified { get; set; }

        public ReferenceType ARAccountRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Invoice : SalesTransaction
    {
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class CreditMemo : SalesTransaction
    {
        public decimal RemainingCredit { get; set; }

        [XmlIgnore]
        public bool RemainingCreditSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Payment : Transaction
    {
        public ReferenceType CustomerRef { get; set; }

        public ReferenceType ARAccountRef { get; set; }

        public ReferenceType DepositToAccountRef { get; set; }

        public ReferenceType PaymentMethodRef { get; set; }

        public string PaymentRefNum { get; set; }

        public decimal TotalAmt { get; set; }

        [XmlIgnore]
        public bool TotalAmtSpecified { get; set; }

        public decimal UnappliedAmt { get; set; }

        [XmlIgnore]
        public bool UnappliedAmtSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class JournalEntry : Transaction
    {
    }

    [XmlType(Namespace = Schema.V3)]
    public abstract class PurchaseByVendor : Transaction
    {
        public ReferenceType VendorRef { get; set; }

        public ReferenceType APAccountRef { get; set; }

        public decimal TotalAmt { get; set; }

        [XmlIgnore]
        public bool TotalAmtSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class Bill : PurchaseByVendor
    {
        [XmlElement(DataType = "date")]
        public DateTime DueDate { get; set; }

        [XmlIgnore]
        public bool DueDateSpecified { get; set; }

        public decimal Balance { get; set; }

        [XmlIgnore]
        public bool BalanceSpecified { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    [XmlRoot(Namespace = Schema.V3)]
    public class VendorCredit : PurchaseByVendor
    {
    }

    #endregion

    #region Lines and parts

    [XmlType(Namespace = Schema.V3)]
    public class Line
    {
        public string Id { get; set; }

        public string LineNum { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }

        [XmlIgnore]
        public bool AmountSpecified { get; set; }

        /// <summary>
        /// The SDK's LineDetailTypeEnum has further values, such as DescriptionOnly,
        /// DiscountLineDetail and GroupLineDetail. Reading a line whose DetailType holds one of
        /// them makes XmlSerializer throw here, while the SDK reads it.
        /// </summary>
        public LineDetailTypeEnum DetailType { get; set; }

        [XmlIgnore]
        public bool DetailTypeSpecified { get; set; }

        /// <summary>
        /// Only these four detail elements are known here. A line carrying any other detail
        /// element, which the SDK would read, keeps AnyIntuitObject null in this stub.
        /// </summary>
        [XmlElement("AccountBasedExpenseLineDetail", typeof(AccountBasedExpenseLineDetail))]
        [XmlElement("JournalEntryLineDetail", typeof(JournalEntryLineDetail))]
        [XmlElement("SalesItemLineDetail", typeof(SalesItemLineDetail))]
        [XmlElement("SubTotalLineDetail", typeof(SubTotalLineDetail))]
        public object AnyIntuitObject { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class SalesItemLineDetail
    {
        public ReferenceType ItemRef { get; set; }

        public ReferenceType ClassRef { get; set; }

        [XmlElement("PriceLevelRef", typeof(ReferenceType))]
        [XmlElement("RatePercent", typeof(decimal))]
        [XmlElement("UnitPrice", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object AnyIntuitObject { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        public decimal Qty { get; set; }

        [XmlIgnore]
        public bool QtySpecified { get; set; }

        public ReferenceType TaxCodeRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class SubTotalLineDetail
    {
        public ReferenceType ItemRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class JournalEntryLineDetail
    {
        public PostingTypeEnum PostingType { get; set; }

        [XmlIgnore]
        public bool PostingTypeSpecified { get; set; }

        public EntityTypeRef Entity { get; set; }

        public ReferenceType AccountRef { get; set; }

        public ReferenceType ClassRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class AccountBasedExpenseLineDetail
    {
        public ReferenceType CustomerRef { get; set; }

        public ReferenceType ClassRef { get; set; }

        public ReferenceType AccountRef { get; set; }

        public BillableStatusEnum BillableStatus { get; set; }

        [XmlIgnore]
        public bool BillableStatusSpecified { get; set; }

        public ReferenceType TaxCodeRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class EntityTypeRef
    {
        public EntityTypeEnum Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        public ReferenceType EntityRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class TxnTaxDetail
    {
        public ReferenceType DefaultTaxCodeRef { get; set; }

        public ReferenceType TxnTaxCodeRef { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class ReferenceType
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class MemoRef
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class TelephoneNumber
    {
        public string FreeFormNumber { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class EmailAddress
    {
        public string Address { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class WebSiteAddress
    {
        public string URI { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class PhysicalAddress
    {
        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string Line3 { get; set; }

        public string City { get; set; }

        public string CountrySubDivisionCode { get; set; }

        public string PostalCode { get; set; }
    }

    [XmlType(Namespace = Schema.V3)]
    public class JobInfo
    {
        public string Description { get; set; }
    }

    #endregion

    #region Enums

    [XmlType(Namespace = Schema.V3)]
    public enum PostingTypeEnum
    {
        Credit,
        Debit
    }

    [XmlType(Namespace = Schema.V3)]
    public enum LineDetailTypeEnum
    {
        AccountBasedExpenseLineDetail,
        JournalEntryLineDetail,
        SalesItemLineDetail,
        SubTotalLineDetail
    }

    [XmlType(Namespace = Schema.V3)]
    public enum EntityTypeEnum
    {
        Customer,
        Employee,
        Other,
        Vendor
    }

    [XmlType(Namespace = Schema.V3)]
    public enum BillableStatusEnum
    {
        Billable,
        NotBillable,
        HasBeenBilled
    }

    [XmlType(Namespace = Schema.V3, IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        PriceLevelRef,
        RatePercent,
        UnitPrice
    }

    #endregion
}
