using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Xml file containing all of the information about a given application update.
	/// The info includes the application version, fileVersion, the filename of the setup exe, and whether it is a
	/// required update or not.
	/// </summary>
	public sealed class ApplicationUpdateInfo : ApplicationUpdateInfoBase
	{
		#region Member Variables

		private string					_version;
		private string					_fileVersion;
		private string					_relativeFilePath;
		private string					_relativeUrlPath;
		private bool					_isRequired;

		#endregion

		#region Constructors
			
		/// <summary>
		/// Constructor for ApplicationUpdateInfo.
		/// </summary>
		public ApplicationUpdateInfo()
			:base(true, false)
		{
		}

		/// <summary>
		/// Constructor for ApplicationUpdateInfo.
		/// </summary>
		public ApplicationUpdateInfo(String version, String fileVersion, Boolean isRequired)
			:base(true, false)
		{
			Version				= version;
			FileVersion			= fileVersion;
			IsRequired			= isRequired;
		}
			
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Version.
		/// </summary>
		public String			Version
		{
			get { return _version; }
			private set 
			{ 
				// An empty or null version is rejected here, so a file missing this element fails
				// on read rather than producing a blank update.
				Asserter.AssertIsNotNullOrEmptyString("Version", value);
				_version = value; 
			}
		}

		/// <summary>
		/// Gets or sets the FileVersion.
		/// </summary>
		public String			FileVersion
		{
			get { return _fileVersion; }
			private set 
			{ 
				Asserter.AssertIsNotNullOrEmptyString("FileVersion", value);
				_fileVersion = value; 
			}
		}

		/// <summary>
		/// Gets or sets the RelativeFilePath.
		/// </summary>
		public String RelativeFilePath
		{
			get { return _relativeFilePath; }
			set { _relativeFilePath = value; }
		}

		/// <summary>
		/// Gets or sets the RelativeUrlPath.
		/// </summary>
		public String RelativeUrlPath
		{
			get { return _relativeUrlPath; }
			set { _relativeUrlPath = value; }
		}

		/// <summary>
		/// Gets or sets the IsRequired.
		/// </summary>
		public Boolean			IsRequired
		{
			get { return _isRequired; }
			// Set only by the constructor or ReadXml.
			private set { _isRequired = value; }
		}
		#endregion

		#region Public Methods


		/// <summary>
		/// Deserialize the contents of the object from a given XmlReader.
		/// </summary>
		/// <param name="xmlReader">The XmlReader to deserialize from.</param>
		public override void ReadXml(XmlReader xmlReader)
		{
			// The base fields are read first, then this class's elements in the same order that
			// WriteXml writes them; keep the two lists aligned.
			base.ReadXml(xmlReader);

			Version				= XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Version);
			FileVersion			= XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileVersion);
			// Both path elements may be absent, leaving the properties null; they are not asserted
			// like Version and FileVersion.
			RelativeFilePath	= XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RelativeFilePath);
			RelativeUrlPath		= XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RelativeUrlPath);
			IsRequired			= XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRequired);			
		}

		/// <summary>
		/// Serialize the contents of the object to a given XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to serialize to.</param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// The base is written first so the output matches the order ReadXml expects.
			base.WriteXml(xmlWriter);

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Version, Version);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileVersion, FileVersion);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RelativeFilePath, RelativeFilePath);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RelativeUrlPath, RelativeUrlPath);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRequired, IsRequired);
		}
		#endregion

        #region Helper Classes
        /// <summary>
        /// These names are the element names in stored update files; renaming one stops older files
        /// from being read.
        /// </summary>
        public class XmlTag
        {
            public const string Version = "version";
            public const string FileVersion = "fileVersion";
            public const string RelativeFilePath = "relativeFilePath";
            public const string RelativeUrlPath = "relativeUrlPath";
            public const string IsRequired = "isRequired";
        }
        #endregion
	}
}
