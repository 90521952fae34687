using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// MT5610Request
	/// </summary>
	public sealed class MT5610Request : XmlVersionConvertableBase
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
		/// Default construtor
		/// </summary>
		public MT5610Request()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="MT5610Request"/>.
		/// </summary>
		/// <param name="repairOrderID">Provides the roID</param>
		/// <param name="dealerManagementType">Provides the system type</param>
		/// <param name="statusMessage">Provides the status message</param>
		public MT5610Request(long repairOrderID, DealerManagementType dealerManagementType, string statusMessage)
		{
			// The statusMessage argument is accepted but not stored; only the repair order and
			// system type are sent.
			this.RepairOrderID        = repairOrderID;
			this.DealerManagementType = dealerManagementType;
		}

		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		static class XmlTag
		{
			public const string Root              = "mt5610Request";
			public const string RepairOrderID     = "repairOrderID";
			public const string DealerManagementType = "dealerManagementType";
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
		/// <param name="versionNumber">Indicates what version of the object doing the reading</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			this.RepairOrderID        = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			// The system type is carried as a byte and cast back to the enum on read.
			this.DealerManagementType = (DealerManagementType)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DealerManagementType);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates what version of the object doing the writing</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID,    RepairOrderID);
			// Written as a byte to match the ReadRequiredElementAsByte call in ReadXml.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, (byte)this.DealerManagementType);
		}
	}
}
