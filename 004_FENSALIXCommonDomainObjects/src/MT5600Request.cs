using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Gets and parses the MT5600Request request.
	/// </summary>
	public sealed class MT5600Request : XmlVersionConvertableBase
	{
		/// <summary>
		/// Gets/Sets the Repair Order ID
		/// </summary>
		public long RepairOrderID { get; set; }

		/// <summary>
		/// Gets/Sets the Dealer Management System type (ie. Diamsys/FENSALIX1)
		/// </summary>
		public DealerManagementType DealerManagementType { get; set; }

		/// <summary>
		/// Gets/Sets the Dealer Management System Good's over information cross-ref status code.
		/// </summary>
		public DealerManagementROLinkStatus ROLinkStatus { get; set; }

		/// <summary>
		/// Gets/Sets the Dealer Management System Good's over information cross-ref status message
		/// </summary>
		public string LinkStatusMessage { get; set; }

		/// <summary>
		/// Default construtor
		/// </summary>
		public MT5600Request()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="MT5600Request"/>.
		/// </summary>
		/// <param name="repairOrderID">Provides the roID</param>
		/// <param name="dealerManagementType">Provides the system type</param>
		/// <param name="roLinkStatus">Provides the status code</param>
		/// <param name="statusMessage">Provides the status message</param>
		public MT5600Request(long repairOrderID, DealerManagementType dealerManagementType, DealerManagementROLinkStatus roLinkStatus, string statusMessage)
		{
			this.RepairOrderID        = repairOrderID;
			this.DealerManagementType = dealerManagementType;
			this.ROLinkStatus         = roLinkStatus;
			this.LinkStatusMessage    = statusMessage;
		}

		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		static class XmlTag
		{
			public const string Root              = "mt5600Request";
			public const string RepairOrderID     = "repairOrderID";
			public const string DealerManagementType = "dealerManagementType";
			public const string DealerManagementROLinkStatus     = "dealerManagementROLinkStatus";
			public const string LinkStatusMessage = "linkStatusMessage";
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
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			this.RepairOrderID        = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			// The enum travels as its byte value; a value with no matching member is cast through
			// as is.
			this.DealerManagementType = (DealerManagementType)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DealerManagementType);
			// Read as a byte and cast, mirroring the (byte) cast in WriteXml; the order here must
			// match the write order.
			this.ROLinkStatus = (DealerManagementROLinkStatus)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DealerManagementROLinkStatus);
			// The status message is optional and comes last, so it may be null after reading.
			this.LinkStatusMessage    = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LinkStatusMessage);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID,        RepairOrderID);
			// Both enums are written as bytes, so their underlying values must stay within 0 to
			// 255 to round trip.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, (byte)this.DealerManagementType);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementROLinkStatus,        (byte)this.ROLinkStatus);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinkStatusMessage,    this.LinkStatusMessage);
		}
	}
}
