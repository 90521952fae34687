/*
 * A single application version record: an integer ID, version and file-version strings, activation
 * and required timestamps, release notes, license text, and an optional script. It converts to and
 * from XML under the root "applicationUpdateVersion". ReadXml assigns through the properties, so
 * the non-empty checks in the Version, FileVersion, WhatsNew and Eula setters apply to
 * deserialized values too. ReadXml reads the elements in the same fixed order WriteXml writes
 * them, so the two must change together.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
	public sealed class ApplicationUpdateVersion : XmlConvertableBase
	{
		#region Fields

		private int _applicatinVersionID;
		private string _version;
		private string _fileVersion;
		/// <summary>
		/// Both DateTime fields hold DateTime.MinValue until they are assigned.
		/// </summary>
		private DateTime _activationDateTime;
		private DateTime _requiredDateTime;
		private string _whatsNew;
		private string _eula;
		private string _updateScript;

		#endregion

		#region Properties

		public int ApplicatinVersionID
		{
			get
			{
				return _applicatinVersionID;
			}
			set
			{
				_applicatinVersionID = value;
			}
		}

		public string Version
		{
			get
			{
				return _version;
			}
			set
			{
				// The assertion runs before the store, so a null or empty value never replaces the
				// current one.
				Asserter.AssertIsNotNullOrEmptyString("Version", value);
				_version = value;
			}
		}

		public string FileVersion
		{
			get
			{
				return _fileVersion;
			}
			set
			{
				Asserter.AssertIsNotNullOrEmptyString("FileVersion", value);
				_fileVersion = value;
			}
		}

		public DateTime ActivationDateTime
		{
			get
			{
				return _activationDateTime;
			}
			set
			{
				_activationDateTime = value;
			}
		}

		public DateTime RequiredDateTime
		{
			get
			{
				return _requiredDateTime;
			}
			set
			{
				_requiredDateTime = value;
			}
		}

		public string WhatsNew
		{
			get
			{
				return _whatsNew;
			}
			set
			{
				Asserter.AssertIsNotNullOrEmptyString("WhatsNew", value);
				_whatsNew = value;
			}
		}

		public string Eula
		{
			get
			{
				return _eula;
			}
			set
			{
				Asserter.AssertIsNotNullOrEmptyString("Eula", value);
				_eula = value;
			}
		}

		/// <summary>
		/// This setter has no check, so the script may be null or empty.
		/// </summary>
		public string UpdateScript
		{
			get
			{
				return _updateScript;
			}
			set
			{
				_updateScript = value;
			}
		}

		#endregion

		#region XMLConvertableBase Overrides

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Order matters: each element is read in sequence, starting with the required id, version,
		/// fileVersion and both timestamps, then the three optional text elements.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			this.ApplicatinVersionID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
			this.Version = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Version);
			this.FileVersion = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileVersion);
			this.ActivationDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ActivationDateTime);
			this.RequiredDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.RequiredDateTime);
			this.WhatsNew = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WhatsNew);
			this.Eula = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Eula);
			this.UpdateScript = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UpdateScript);
		}

		/// <summary>
		/// The required elements are always emitted; the optional ones go through
		/// WriteOptionalElement for the nullable text fields.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ApplicatinVersionID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Version, this.Version);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileVersion, this.FileVersion);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ActivationDateTime, this.ActivationDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequiredDateTime, this.RequiredDateTime);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WhatsNew, this.WhatsNew);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Eula, this.Eula);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UpdateScript, this.UpdateScript);
		}

		#endregion

		#region Structures

		/// <summary>
		/// Private, so these element names are only used inside this class.
		/// </summary>
		private class XmlTag
		{
			internal const string Root = "applicationUpdateVersion";
			internal const string ID = "id";
			internal const string Version = "version";
			internal const string FileVersion = "fileVersion";
			internal const string ActivationDateTime = "activationDateTime";
			internal const string RequiredDateTime = "requiredDateTime";
			internal const string WhatsNew = "whatsNew";
			internal const string Eula = "eula";
			internal const string UpdateScript = "updateScript";
		}
		#endregion

	}
}
