/*
 * Bundles an optional repair order, a required repair facility and the next customer payment
 * number, and writes them in that order under a receiptCreateData root. ReadXml reads the same
 * order back, using the current element's name to tell whether a repair order is present.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReceiptCreateData : XmlVersionConvertableBase
	{
		#region Construction
		public ReceiptCreateData() { }

		public ReceiptCreateData(RepairOrder repairOrder, RepairFacility repairFacility, int nextCustomerPaymentNumber)
		{
			// Only the facility is asserted; the repair order may be null, and WriteXml skips it
			// in that case.
			Asserter.AssertIsNotNull("RepairFacility", repairFacility);
			RepairOrder = repairOrder;
			RepairFacility = repairFacility;
			NextCustomerPaymentNumber = nextCustomerPaymentNumber;
		}

		#endregion Construction

		#region Properties
		public RepairOrder RepairOrder
		{
			get;
			private set;
		}

		public RepairFacility RepairFacility
		{
			get;
			private set;
		}

		public int NextCustomerPaymentNumber
		{
			get;
			private set;
		}

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		#endregion Properties

		#region Xml
		private static class XmlTag
		{
			public const string Root = "receiptCreateData";
			public const string NextCustomerPaymentNumber = "nextCustomerPaymentNumber";
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The repair order is read only when the reader is on its root element. Otherwise
			// RepairOrder keeps its value and reading goes straight on to the facility.
			if (xmlReader.Name == RepairOrder.XmlRootTag)
			{
				RepairOrder = new RepairOrder();
				RepairOrder.ReadFullXml(xmlReader, versionNumber);
			}

			RepairFacility = new RepairFacility();
			RepairFacility.ReadFullXml(xmlReader);

			NextCustomerPaymentNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.NextCustomerPaymentNumber);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			if (RepairOrder != null)
			{
				RepairOrder.WriteFullXml(xmlWriter, versionNumber);
			}

			Asserter.AssertIsNotNull("RepairFacility", RepairFacility);
			RepairFacility.WriteFullXml(xmlWriter, versionNumber);

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NextCustomerPaymentNumber, NextCustomerPaymentNumber);
		}
		#endregion Xml
	}
}
