/*
 * Internal flat record of one customer. It holds identity and shop, names and contact details,
 * membership data, service and reminder dates, audit stamps, linked address and billing ids,
 * credit terms and EasyPay approval state. Only IsCustomerActive and IsCustomerOKToEmail start at
 * a non-default value: both are true, so a fresh instance counts as active and OK to email until a
 * caller sets otherwise.
 */
using ELVIREN.MeldaZa.Core.Contract;
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
  internal class CustomerModel
  {
    #region Constructors
    public CustomerModel()
    {
    }
    #endregion

    #region Properties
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

    public bool IsCustomerActive { get; set; } = true;

    public bool IsCustomerOKToEmail { get; set; } = true;

    public string Title { get; set; }

    public string MembershipNumber { get; set; }

    public DateTime? MembershipExpirationDate { get; set; }

    public string AaaId { get; set; }

    public DateTime? CreationDate { get; set; }

    public DateTime? LastServicedDate { get; set; }

    public DateTime? LastReminderDate { get; set; }

    public DateTime? LastThankYouDate { get; set; }

    /// <summary>
    /// Unlike the nullable dates above, ModifiedDate and AddedDate read as DateTime.MinValue when
    /// never set.
    /// </summary>
    public DateTime ModifiedDate { get; set; }

    public DateTime AddedDate { get; set; }

    /// <summary>
    /// Typed as object, so callers must cast it to whatever type was stored.
    /// </summary>
    public object TimeStamp { get; set; }

    /// <summary>
    /// Flattened ids of the linked home address and billing records; both read 0 when unset.
    /// </summary>
    public int HomeAddress_AddressId { get; set; }

    public int BillingInfo_BillingId { get; set; }

    public decimal CreditLimit { get; set; }

    public bool IsFullPaymentRequired { get; set; }

    public int PaymentDueDays { get; set; }

    public int NumberOfGraceDays { get; set; }

    public DateTime? LastEasyPayQuickScreenRequestDate { get; set; }

    public string EasyPayPreApprovalAuthorizationNumber { get; set; }

    /// <summary>
    /// Held as text, unlike the decimal CreditLimit, so callers must parse it before using it as a
    /// number.
    /// </summary>
    public string EasyPayApprovalAmount { get; set; }

    public bool EasyPayHasSeenApprovalWindow { get; set; }

    public string AAANotes { get; set; }
    #endregion
  }
}
