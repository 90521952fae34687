/*
 * Writes a repair order's credit memos in trimmed form, keeping only the credit memo items whose
 * invoice item still exists among the order's invoices. Both collections are serialized and
 * deserialized at versionNumber to get separate copies, so the trimming never alters the repair
 * order itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	internal static class RepairOrderSerializationUtility
	{
		/// <summary>
		/// Need to keep all the credit memos belonging to removed/changed invoice items in the serialization
		/// </summary>
		internal static void WriteBackwardCompatibleCreditMemos(XmlWriter xmlWriter, RepairOrder repairOrder, Int32 versionNumber, string rootXmlTag)
		{
			List<Invoice> originalInvoices = new List<Invoice>();
			string serializedOriginalInvoices = CollectionXmlConverter.Serialize(repairOrder.Invoices, versionNumber);
			CollectionXmlConverter.Deserialize(originalInvoices, serializedOriginalInvoices);

			List<CreditMemo> originalCreditMemos = new List<CreditMemo>();
			string serializedOriginalCreditMemos = CollectionXmlConverter.Serialize(repairOrder.CreditMemos, versionNumber);
			CollectionXmlConverter.Deserialize(originalCreditMemos, serializedOriginalCreditMemos);

			List<Int64> invoiceItemIDs = new List<Int64>();

			foreach (Invoice invoice in originalInvoices)
			{
				// Every invoice item ID across all invoices goes into one flat list, and each
				// credit memo item is checked against it.
				invoice.Items.ForEach(delegate(InvoiceItem x) { invoiceItemIDs.Add(x.ID.Value); });
			}

			foreach (CreditMemo creditMemo in originalCreditMemos)
			{
				List<Int64> removeCreditMemoItemIDs = new List<Int64>();

				foreach (CreditMemoItem creditMemoItem in creditMemo.Items)
				{
					// For example, with invoice items 5 and 7, a credit memo item pointing at
					// invoice item 9 is marked for removal, while one pointing at 7 stays.
					if (!invoiceItemIDs.Exists(delegate(Int64 x) { return x == creditMemoItem.InvoiceItemID; }))
					{
						removeCreditMemoItemIDs.Add(creditMemoItem.ID.Value);
					}
				}

				// Removal matches on credit memo item ID. A memo left with no items is still
				// written.
				creditMemo.Items.RemoveAll(delegate(CreditMemoItem x) { return removeCreditMemoItemIDs.Exists(delegate(Int64 y) { return y == x.ID; }); });
			}

			//Write out the old workfile structure
			FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<CreditMemo>(xmlWriter, versionNumber, originalCreditMemos, rootXmlTag);
		}
	}
}
