/*
 * Holds a carrier code with two default sharing flags and converts them to versioned XML under the
 * repairStatusSharingCarrier tag. The code is always required. The flags are read as optional and
 * written through a helper that also receives the target version and Versions.Version45.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairStatusSharingCarrier 
		: XmlVersionConvertableBase
	{
		public string CarrierCode { get; set; }

		public bool ShareRepairStatusDefaultValue { get; set; }

		public bool ShareCSIDefaultValue { get; set; }

		#region Overrides of XmlVersionConvertableBase

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
			// An absent flag element gives null, which ?? turns into false, so input without the
			// flags still loads.
			ShareRepairStatusDefaultValue = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ShareRepairStatusDefaultValue) ?? false;
			ShareCSIDefaultValue = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ShareCsiDefaultValue) ?? false;
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Writes the code, then the repair status flag, then the CSI flag, which is the order
			// ReadXml expects.
			XmlUtility.WriteRequiredElement(xmlWriter,XmlTag.CarrierCode,CarrierCode);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter,XmlTag.ShareRepairStatusDefaultValue,versionNumber,Versions.Version45,ShareRepairStatusDefaultValue);
			XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ShareCsiDefaultValue, versionNumber, Versions.Version45, ShareCSIDefaultValue);
		}

		static class XmlTag
		{
			internal const String Root = "repairStatusSharingCarrier";
			internal const String CarrierCode = "carrierCode";
			internal const String ShareRepairStatusDefaultValue = "shareRepairStatusDefaultValue";
			internal const String ShareCsiDefaultValue = "shareCsiDefaultValue";
		}
		#endregion
	}
}
