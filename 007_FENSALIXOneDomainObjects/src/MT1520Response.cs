using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Response to a credit memo commit: a required result code, optionally followed by the repair
	/// order as it stands after the commit.
	/// </summary>
	public sealed class MT1520Response : XmlVersionConvertableBase
	{
		/// <summary>
		/// XML tags for serializing and deserializing this class from an XML document.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "mt1520Response";
			public const string CommitCreditMemoResultCode = "resultCode";
		}

		/// <summary>
		/// Default constructor -- needed for the XmlSerializer to work properly.
		/// </summary>
		public MT1520Response()
		{
		}

		/// <summary>
		/// Constructor that takes in the commit credit memo result code.
		/// </summary>
		/// <param name="creditMemoChangeResultCode">The commit credit memo result code.</param>
		public MT1520Response(CreditMemoChangeResultCode creditMemoChangeResultCode)
		{
			_creditMemoChangeResultCode = creditMemoChangeResultCode;
			_repairOrder = null;
		}

		/// <summary>
		/// Constructor that takes in the commit credit memo result code and a repair order.
		/// </summary>
		/// <param name="creditMemoChangeResultCode">The commit credit memo result code.</param>
		/// <param name="repairOrder">The repair order.</param>
		public MT1520Response(CreditMemoChangeResultCode creditMemoChangeResultCode, RepairOrder repairOrder)
		{
			_creditMemoChangeResultCode = creditMemoChangeResultCode;
			_repairOrder = repairOrder;
		}

		/// <summary>
		/// The commit credit memo result code.
		/// </summary>
		public CreditMemoChangeResultCode CreditMemoChangeResultCode { get { return _creditMemoChangeResultCode; } }
		private CreditMemoChangeResultCode _creditMemoChangeResultCode;

		/// <summary>
		/// The repair order.
		/// </summary>
		public RepairOrder RepairOrder
		{
			get { return _repairOrder; }
		}
		private RepairOrder _repairOrder;

		#region XmlConvertableBase implementation

		/// <summary>
		/// The XML tag for the root element.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads XML properties from the XmlReader and stores them in the class.
		/// </summary>
		/// <param name="xmlReader">The XmlReader to read from. When the function is complete the XmlReader
		/// should be advanced to the next element following this one.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The result code element comes first and is required, so a reply without it fails to
			// read rather than defaulting.
			_creditMemoChangeResultCode = XmlUtility.
				ReadRequiredElementAsEnumName<CreditMemoChangeResultCode>(xmlReader, XmlTag.CommitCreditMemoResultCode);

			// Any further start element is taken as the repair order. Nothing else may follow the
			// result code, or it would be parsed as one.
			if (xmlReader.IsStartElement())
			{
				_repairOrder = new RepairOrder();
				_repairOrder.ReadFullXml(xmlReader, versionNumber);
			}
		}

		/// <summary>
		/// Writes XML tags to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write to.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CommitCreditMemoResultCode, _creditMemoChangeResultCode);
			// The repair order is written only when present, which matches the optional read
			// above.
			if (_repairOrder != null)
			{
				_repairOrder.WriteFullXml(xmlWriter, versionNumber);
			}
		}

		#endregion
	}
}
