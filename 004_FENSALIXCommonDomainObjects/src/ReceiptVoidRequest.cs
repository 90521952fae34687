/*
 * Asks for a customer payment to be voided. It holds the payment's id and a VoidPaymentCode, and
 * writes them in that order under a receiptVoidRequest root.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReceiptVoidRequest : XmlConvertableBase
	{
		#region Fields
		private long _customerPaymentID;
		private VoidPaymentCode _voidPaymentCode;
		#endregion Fields

		#region Construction
		public ReceiptVoidRequest() {}

		public ReceiptVoidRequest(long customerPaymentID, VoidPaymentCode voidPaymentCode)
		{
			_customerPaymentID = customerPaymentID;
			_voidPaymentCode = voidPaymentCode;
		}
		#endregion Construction

		#region Properties
		public long CustomerPaymentID
		{
			get { return _customerPaymentID; }
		}

		public VoidPaymentCode VoidPaymentCode
		{
			get { return _voidPaymentCode; }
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

		public override void ReadXml(XmlReader xmlReader)
		{
			_customerPaymentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerPaymentID);
			// A new code object is built on every read, replacing any previous one.
			_voidPaymentCode = new VoidPaymentCode();
			_voidPaymentCode.ReadFullXml(xmlReader);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Checked before the payment id is written. The parameterless constructor leaves
			// _voidPaymentCode null, so such an instance reaches this assertion with null unless
			// ReadXml ran first.
			Asserter.AssertIsNotNull("VoidPaymentCode", _voidPaymentCode);

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerPaymentID, _customerPaymentID);
			_voidPaymentCode.WriteFullXml(xmlWriter);
		}
		#endregion XmlConvertableBase

		#region XmlTag
		private static class XmlTag
		{
			public const string Root = "receiptVoidRequest";
			public const string CustomerPaymentID = "customerPaymentID";
		}
		#endregion XmlTag
	}
}
