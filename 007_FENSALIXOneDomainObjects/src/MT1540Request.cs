using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Vendor credit lookup by vendor ID and credit number. This message is not versioned.
	/// </summary>
	public sealed class MT1540Request : XmlConvertableBase
	{
		/// <summary>
		/// XML tags for serializing and deserializing this class from an XML document.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "mt1540Request";
			public const string VendorID = "vendorID";
            public const string CreditNumber = "creditNumber";
		}

		private long _vendorID;
		private string _creditNumber;

		/// <summary>
		/// Default constructor
		/// </summary>
		public MT1540Request()
		{
		}

		/// <summary>
		/// Constructor that takes in all required properties.
		/// </summary>
        public MT1540Request(long vendorID, string creditNumber)
		{
			_vendorID = vendorID;
			_creditNumber = creditNumber;
		}

		/// <summary>
		/// VendorID
		/// </summary>
		public long VendorID
		{
			get { return _vendorID; }
		}

		/// <summary>
		/// Credit Number
		/// </summary>
        public string CreditNumber
		{
			get { return _creditNumber; }
		}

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
		public override void ReadXml(XmlReader xmlReader)
		{
            _vendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            // The credit number is required, so an absent element fails rather than giving null.
            _creditNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CreditNumber);
		}

		/// <summary>
		/// Writes XML tags to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write to.</param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, _vendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditNumber, _creditNumber);
		}

		#endregion
	}
}
