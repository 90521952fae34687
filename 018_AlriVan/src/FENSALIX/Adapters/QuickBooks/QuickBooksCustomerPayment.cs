using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// This is a data structure class roughly equivalent to the QuickBooks CustomerPayment
	/// class which is used to create and update custmer payments in QuickBooks.
	/// </summary>
	public class QuickBooksCustomerPayment : QuickBooksEntityBase
	{
		private string _customerKey;

		/// <summary>
		/// Sets the external fully qualified key by which the QuickBooks adapter will identify
		/// the customer for which the payment was received.
		/// </summary>
		public string CustomerKey
		{
			get
			{
				return _customerKey;
			}
			set
			{
				_customerKey = value;
			}
		}

		private string _customerListID;

		/// <summary>
		/// Sets the QuickBooks list ID of the customer for which the payment was received.
		/// </summary>
		public string CustomerListID
		{
			get
			{
				return _customerListID;
			}
			set
			{
				_customerListID = value;
			}
		}

		private string _accountsReceivableAccountKey;

		/// <summary>
		/// Sets the external fully qualified key by which the QuickBooks adapter will identify
		/// the accounts receivable account to which the payment will be applied.
		/// </summary>
		public string AccountsReceivableAccountKey
		{
			get
			{
				return _accountsReceivableAccountKey;
			}
			set
			{
				_accountsReceivableAccountKey = value;
			}
		}
		
		private DateTime _transactionDate;

		/// <summary>
		/// Sets the transaction date for this payment.
		/// </summary>
		public DateTime TransactionDate
		{
			get
			{
				return _transactionDate;
			}
			set
			{
				_transactionDate = value;
			}
		}

		private string _referenceNumber;

		/// <summary>
		/// Sets the reference number of this payment.
		/// </summary>
		public string ReferenceNumber
		{
			get
			{
				return _referenceNumber;
			}
			set
			{
				_referenceNumber = value;
			}
		}

		private decimal _amount;

		/// <summary>
		/// Sets the amount of this payment.
		/// </summary>
		public decimal Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				_amount = value;
			}
		}

		private string _paymentMethodKey;

		/// <summary>
		/// Sets the external key used by the QuickBooks adapter to identify the paymentMethod used.
		/// </summary>
		public string PaymentMethodKey
		{
			get
			{
				return _paymentMethodKey;
			}
			set
			{
				_paymentMethodKey = value;
			}
		}

		private bool _isAutoApply;

		/// <summary>
		/// True to have QuickBooks automatically apply this payment.
		/// </summary>
		public bool IsAutoApply
		{
			get
			{
				return _isAutoApply;
			}
			set
			{
				_isAutoApply = value;
			}
		}

		private string _memo;

		/// <summary>
		/// Sets the memo field for this transaction.
		/// </summary>
		public string Memo
		{
			get
			{
				return _memo;
			}
			set
			{
				_memo = value;
			}
		}
			
		/// <summary>
		/// Constructs and returns a new instance of this class.
		/// </summary>
		public QuickBooksCustomerPayment() : base()
		{
			// The prefix drives every element name the base class builds, e.g.
			// "ReceivePaymentAddRq" and "ReceivePaymentAdd" for an add, "ReceivePaymentModRq" for
			// a change.
			MessagePrefix = "ReceivePayment";
			// A key must exist before DeserializeQBPayload or QuickBooksID is used; the base class
			// treats a null key as having no QuickBooks ID, so requests would always be adds.
			Key = new TransactionKey();
		}

		public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
		{
			Key.ReadXml(requestElement);
			CustomerKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerRef");
			CustomerListID = Utility.ReadQBXmlRefNodeListID(requestElement, "CustomerRef");
			AccountsReceivableAccountKey = Utility.ReadQBXmlRefNode(requestElement, "ARAccountRef");
			// The cast throws if TxnDate is missing or unparsable, because a null from the
			// conversion cannot become a DateTime.
			TransactionDate = (DateTime)Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "TxnDate"));
			ReferenceNumber = Utility.ReadQBXmlNode(requestElement, "RefNumber");
			// Likewise a missing or non-numeric TotalAmount throws here rather than leaving Amount
			// at zero.
			Amount = (decimal)Utility.TextToDecimal(Utility.ReadQBXmlNode(requestElement, "TotalAmount"));
			PaymentMethodKey = Utility.ReadQBXmlRefNode(requestElement, "PaymentMethodRef");
			Memo = Utility.ReadQBXmlNode(requestElement, "Memo");
			IsAutoApply = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, "IsAutoApply"));
		}

		public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
		{
			// Written first so the key elements precede the payload fields; timestamps are left
			// out of outgoing requests.
			Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
			// The customer reference carries both the fully qualified key and the list ID when
			// either is set.
			Utility.WriteQBXmlRefNode(doc, request, "CustomerRef", CustomerKey, CustomerListID);
			Utility.WriteQBXmlRefNode(doc, request, "ARAccountRef", AccountsReceivableAccountKey);
			Utility.WriteQBXmlNode(doc, request, "TxnDate", Utility.ToQBDate(TransactionDate));
			// Reference numbers longer than 20 characters are cut to fit the field.
			Utility.WriteQBXmlNode(doc, request, "RefNumber", Utility.TruncateString(ReferenceNumber, 20));
			// Always two decimals in the invariant culture, e.g. 12.5 becomes "12.50"; values
			// with more places are rounded by the format.
			Utility.WriteQBXmlNode(doc, request, "TotalAmount", Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			// Online Edition allows a 100 character method name, the desktop edition only 31.
			Utility.WriteQBXmlRefNode(doc, request, "PaymentMethodRef", Utility.TruncateString(PaymentMethodKey, (isOnlineEdition ? 100 : 31)));
			// Memo is capped at 4095 characters.
			Utility.WriteQBXmlNode(doc, request, "Memo", Utility.TruncateString(Memo, 4095));
			Utility.WriteQBXmlNode(doc, request, "IsAutoApply", (IsAutoApply ? "true" : "false"));
		}
	}
}
