/*
 * Records whether repair status and CSI are shared for one repairer and carrier code, and converts
 * these to versioned XML under the repairStatusSharingRepairerCarrier tag. The repairer ID and
 * carrier code are required and the two flags are read as optional. Writing hands the flags to a
 * helper along with the target version and Versions.Version45.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairStatusSharingRepairerCarrier
		:XmlVersionConvertableBase
	{
		public Int32 RepairerID { get; set; }

		public String CarrierCode { get; set; }

		public Boolean ShareRepairStatus { get; set; }

		public Boolean ShareCSI { get; set; }

		#region Overrides of XmlVersionConvertableBase

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			RepairerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
			CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
			// A missing shareRepairStatus or shareCsi element reads as null and is stored as
			// false.
			ShareRepairStatus = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ShareRepairStatus) ?? false;
			ShareCSI = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ShareCsi) ?? false;
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Writes repairerID, carrierCode, shareRepairStatus and shareCsi in the order ReadXml
			// reads them.
			XmlUtility.WriteRequiredElement(xmlWriter,XmlTag.RepairerID,RepairerID);
			XmlUtility.WriteRequiredElement(xmlWriter,XmlTag.CarrierCode,CarrierCode);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ShareRepairStatus, versionNumber, Versions.Version45, ShareRepairStatus);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ShareCsi, versionNumber, Versions.Version45, ShareCSI);
		}

		static class XmlTag
		{
			internal const String Root = "repairStatusSharingRepairerCarrier";
			internal const String RepairerID = "repairerID";
			internal const String CarrierCode = "carrierCode";
			internal const String ShareRepairStatus = "shareRepairStatus";
			internal const String ShareCsi = "shareCsi";
		}
		#endregion
	}
}
