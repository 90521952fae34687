/*
 * Carries the outcome of a receipt update: a result code, an id, a number, an optional repair
 * order and the next receipt number. Values are set once by the constructor or replaced by
 * ReadXml, and are exposed read-only. WriteXml and ReadXml share one element order, and the repair
 * order is written only when it is not null.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReceiptUpdateResponse : XmlVersionConvertableBase
	{
		#region Fields
		private RepairOrderUpdateResultCode _resultCode;
		private long _id;
		private int _number;
		private RepairOrder _repairOrder;
		private int _nextReceiptNumber;
		#endregion Fields

		#region Construction
		public ReceiptUpdateResponse() {}

		public ReceiptUpdateResponse(RepairOrderUpdateResultCode resultCode, long id, int number, RepairOrder repairOrder, int nextReceiptNumber)
		{
			_resultCode = resultCode;
			_id = id;
			_number = number;
			_repairOrder = repairOrder;
			_nextReceiptNumber = nextReceiptNumber;
		}
		#endregion Construction

		#region Properties
		public RepairOrderUpdateResultCode ResultCode
		{
			get { return _resultCode; }
		}

		public long ID
		{
			get { return _id; }
		}

		public int Number
		{
			get { return _number; }
		}

		public RepairOrder RepairOrder
		{
			get { return _repairOrder; }
		}

		public int NextReceiptNumber
		{
			get { return _nextReceiptNumber; }
		}
		#endregion Properties

		#region XmlConvertableBase
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Fields are read strictly in the order WriteXml writes them. The result code travels
			// as its integer value and is turned back into the enum here.
			_resultCode = XmlUtility.ReadRequiredElementAsEnumID<RepairOrderUpdateResultCode>(xmlReader, XmlTag.ResultCode);
			_id = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
			_number = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Number);

			// The repair order is detected by peeking at the current element's name. When it is
			// absent, _repairOrder keeps its previous value and the reader moves straight on to
			// nextReceiptNumber.
			if (xmlReader.Name == RepairOrder.XmlRootTag)
			{
				_repairOrder = new RepairOrder();
				_repairOrder.ReadFullXml(xmlReader, versionNumber);
			}

			_nextReceiptNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.NextReceiptNumber);			
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// The cast writes the enum's numeric value, so stored XML depends on the enum's
			// numbering staying the same.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultCode, (int)_resultCode);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Number, _number);
			if (_repairOrder != null)
			{
				_repairOrder.WriteFullXml(xmlWriter, versionNumber);
			}

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NextReceiptNumber, _nextReceiptNumber);
		}
		#endregion XmlConvertableBase

		#region XmlTag
		private static class XmlTag
		{
			public const string Root = "receiptUpdateResponse";
			public const string ResultCode = "resultCode";
			public const string ID = "id";
			public const string Number = "number";
			public const string NextReceiptNumber = "nextReceiptNumber";
		}
		#endregion XmlTag
	}
}
