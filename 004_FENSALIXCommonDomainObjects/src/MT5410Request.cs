using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Gets and parses the MT5410Request requeste
	/// </summary>
	public sealed class MT5410Request : XmlConvertableBase
	{
		/// <summary>
		/// Default construtor
		/// </summary>
		public MT5410Request()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="MT5410Request"/>.
		/// </summary>
		/// <param name="repairOrderID">Provides the roID</param>
		/// <param name="quote">Provides the quote data</param>
		public MT5410Request(long repairOrderID, VendorQuote quote)
		{
			this.RepairOrderID = repairOrderID;
			this.Quote         = quote;
		}

		///<summary>
		/// Gets/Sets the Repair Order ID
		///</summary>
		public long RepairOrderID
		{
			get;
			set;
		}

		///<summary>
		/// Gets the Vendor Quote
		///</summary>
		public VendorQuote Quote
		{
			get;
			set;
		}

		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		static class XmlTag
		{
			public const string Root          = "mt5410Request";
			public const string RepairOrderID = "repairOrderID";
		}

		/// <summary>
		/// Gets the XML Root for serialization/de-serialization
		/// </summary>
		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads the object in from XML
		/// </summary>
		/// <param name="xmlReader"><see cref="XmlReader"/></param>        
		public override void ReadXml(XmlReader xmlReader)
		{
			// The quote follows the repair order ID directly; ReadFullXml on a new VendorQuote
			// consumes its whole element, root included.
			RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			Quote         = new VendorQuote();
			Quote.ReadFullXml(xmlReader);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
			// Quote is written with no null check, so it must be set before writing.
			Quote.WriteFullXml(xmlWriter);
		}
	}
}
