using System.Globalization;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.One.DomainObjects;
using Microsoft.Win32;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// Transaction Key
	/// Maps to ExpenseLineRet and ExpenseLineAdd
	/// </summary>
	public class Expense
	{
		/// <summary>
		/// Transaction Id which serves as a unique identifier for this line in this transaction.
		/// </summary>
		public string TxnLineID { get; set; }

		/// <summary>
		/// Specifies functional account category base on Account type. 
		/// When importing, QuickBooks only uses the Account.ListID.
		/// </summary>
		public string AccountKey { get; set; }

		/// <summary>
		/// Memo text for this expense line.
		/// </summary>
		public string Desc { get; set; }

		/// <summary>
		/// The amount for this expense line; the amount is assumed to be fully taxable.
		/// The input amount is assumed to be inclusive amount, even if taxable is false,
		/// and the the tax total will be added toward this amount..
		/// </summary>
		public decimal Amount { get; set; }

		/// <summary>
		/// The QuickBooks ListID of the customer associated with this line.
		/// </summary>
		public string CustomerListID { get; set; }

		/// <summary>
		/// Name of the Class associated with this line
		/// </summary>
		public string RepairFacilityKey { get; set; }

		/// <summary>
		/// The first match anywhere under doc wins for each field, so a nested ref with the same
		/// tag can supply the value.
		/// </summary>
		public void ReadXml(XmlElement doc, string nodeName)
		{
			XmlNodeList elemList = doc.GetElementsByTagName(nodeName);
			if (elemList.Count > 0)
			{
				TxnLineID = Utility.ReadQBXmlNode(doc, "TxnLineID");
				AccountKey = Utility.ReadQBXmlRefNode(doc, "AccountRef");
				// A missing or unparsable Amount throws, because .Value is taken on a null
				// decimal?.
				Amount = Utility.TextToDecimal(Utility.ReadQBXmlNode(doc, "Amount")).Value;
				Desc = Utility.ReadQBXmlNode(doc, "Memo");
				CustomerListID = Utility.ReadQBXmlRefNodeListID(doc, "CustomerRef");
				RepairFacilityKey = Utility.ReadQBXmlRefNode(doc, "ClassRef");
			}
		}

		public void WriteXml(XmlDocument doc, XmlElement parentNode, string nodeName, decimal qbXmlVersion,
		                     bool isOnlineEdition)
		{
			// The line element is always written, even when every field is null.
			XmlElement itemNode = Utility.WriteQBXmlNode(doc, parentNode, nodeName, string.Empty);
			// include TxnLineID in new ExpenseLineAdd
			if (!string.IsNullOrEmpty(TxnLineID))
			{
				Utility.WriteQBXmlNode(doc, itemNode, "TxnLineID", TxnLineID);
			}
			Utility.WriteQBXmlRefNode(doc, itemNode, "AccountRef", AccountKey);
			// Amount is written with the invariant culture's decimal separator.
			Utility.WriteQBXmlNode(doc, itemNode, "Amount", Amount.ToString(CultureInfo.InvariantCulture));
			Utility.WriteQBXmlNode(doc, itemNode, "Memo", Utility.TruncateString(Desc, isOnlineEdition ? 4000 : 4095));
			// Only the customer's ListID is sent, not its FullName.
			Utility.WriteQBXmlRefNode(doc, itemNode, "CustomerRef", null, CustomerListID);
			Utility.WriteQBXmlRefNode(doc, itemNode, "ClassRef",
			                          Utility.TruncateString(RepairFacilityKey, isOnlineEdition ? 1000 : 159));
		}
	}
}
