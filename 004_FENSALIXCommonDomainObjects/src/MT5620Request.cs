using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Gets and parses the MT5620Request request
	/// </summary>
	public sealed class MT5620Request : XmlVersionConvertableBase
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
		public MT5620Request()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="MT5620Request"/>.
		/// </summary>
		/// <param name="repairOrderID">Provides the roID</param>
		/// <param name="dealerManagementType">Provides the system type</param>
		public MT5620Request(long repairOrderID, DealerManagementType dealerManagementType)
		{
			this.RepairOrderID        = repairOrderID;
			this.DealerManagementType = dealerManagementType;
		}

		/// <summary>
		/// Internal class for XML tag names
		/// </summary>
		static class XmlTag
		{
			public const string Root              = "mt5620Request";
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
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			this.RepairOrderID        = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
			// The system type is read as a byte and cast back to the enum, matching the byte
			// written in WriteXml.
			this.DealerManagementType = (DealerManagementType)XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.DealerManagementType);
		}

		/// <summary>
		/// Writes the object out to XML
		/// </summary>
		/// <param name="xmlWriter"><see cref="XmlWriter" /></param>
		/// <param name="versionNumber">Indicates what version of the object to XML using</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID,    RepairOrderID);
			// The cast to byte must agree with ReadXml's byte read.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DealerManagementType, (byte)this.DealerManagementType);
		}
	}
}
