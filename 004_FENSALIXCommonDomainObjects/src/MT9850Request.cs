/*
 * Carries an audit request for settings imports and exports: a required user ID, an optional
 * machine name, then the audit entries. The three are read and written in that fixed order.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a request to log an audit record for imports/exports of integrated settings.
	/// </summary>
	public sealed class MT9850Request : XmlConvertableBase
	{
		/// <summary>
		/// Readonly, so callers add entries to this single list instance. ReadXml fills it through
		/// CollectionXmlConverter.
		/// </summary>
		public readonly List<ImportExportSettingsAudit> ImportExportSettingsAuditData = new List<ImportExportSettingsAudit>();

		private static class XmlTag
		{
			public const string Root = "mt9850Request";

			public const string UserID = "userID";
			public const string MachineName = "machineName";
			public const string ImportExportSettingsAuditData = "importExportSettingsAuditData";
		}

		public int UserID { get; set; }
		public string MachineName { get; set; }

		public override void ReadXml(XmlReader xmlReader)
		{
			// The reads mirror the order in WriteXml, so a new element must go in the same
			// position in both methods.
			UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
			MachineName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MachineName);
			CollectionXmlConverter.ReadFullXml(xmlReader, ImportExportSettingsAuditData, XmlTag.ImportExportSettingsAuditData);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, UserID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MachineName, MachineName);
			CollectionXmlConverter.WriteFullXml(xmlWriter, ImportExportSettingsAuditData, XmlTag.ImportExportSettingsAuditData);
		}

		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
	}
}
