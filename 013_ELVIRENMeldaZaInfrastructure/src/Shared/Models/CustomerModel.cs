/*
 * Plain customer record that combines identity, contact, membership, service dates, billing and
 * payment-plan fields. Only defaults are set here: IsCustomerActive and IsCustomerOKToEmail start
 * true and NumberOfGraceDays starts at 0. A new instance is therefore an active customer who may
 * be emailed.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public class CustomerModel
    {
        public int CustomerId { get; set; }
        public int ShopId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CustType { get; set; }
        public int GroupId { get; set; }
        public string Notes { get; set; }
        public string CompanyName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneDescription { get; set; }
        public string PrimaryEmail { get; set; }
        public string Title { get; set; }
        public string MembershipNumber { get; set; }
        /// <summary>
        /// Nullable, unlike ModifiedDate and AddedDate, which hold DateTime.MinValue until they are
        /// set.
        /// </summary>
        public DateTime? MembershipExpirationDate { get; set; }
        public string AaaId { get; set; }
        public DateTime? CreationDate { get;  set; }
        public DateTime? LastServicedDate { get; set; }
        public DateTime? LastReminderDate { get; set; }
        public DateTime? LastThankYouDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public DateTime AddedDate { get; set; }
        /// <summary>
        /// Typed object, so any value fits and no conversion happens here.
        /// </summary>
        public object TimeStamp { get; set; }
        /// <summary>
        /// These non-nullable ids read as 0 until they are set.
        /// </summary>
        public int HomeAddress_AddressId { get; set; }
        public int BillingInfo_BillingId { get; set; }
        public decimal CreditLimit { get; set; }
        public bool IsCustomerActive { get; set; } = true;
        public bool IsCustomerOKToEmail { get; set; } = true;
        public bool IsFullPaymentRequired { get; set; }
        public int PaymentDueDays { get; set; }
        public int NumberOfGraceDays { get; set; } = 0;
        public DateTime? LastEasyPayQuickScreenRequestDate { get; set; }
        public string EasyPayPreApprovalAuthorizationNumber { get; set; }
        /// <summary>
        /// Held as text, unlike CreditLimit, which is a decimal.
        /// </summary>
        public string EasyPayApprovalAmount { get; set; }
        public bool EasyPayHasSeenApprovalWindow { get; set; }
        public string AAANotes { get; set; }
    }

}
