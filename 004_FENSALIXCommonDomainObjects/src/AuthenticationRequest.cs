/*
 * Carries a login attempt, made up of the username, the password as a SecureString, the
 * application name and version, and details about the client machine. The full constructor
 * captures the machine details from the current environment and the latest serialization version.
 * ReadXml restores the same fields from elements in the order WriteXml writes them. Any failure on
 * either path is rethrown as a FENSALIXException with the original exception as its inner cause.
 */
using System;
using System.Security;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The AuthenticationRequest class contains authentication information to be provided during login.
	/// </summary>
	public sealed class AuthenticationRequest : XmlConvertableBase
	{

		#region Private Fields

		private ApplicationInformation _applicationInformation;
		private string _ipAddress;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty SecureString because ReadXml fills the password by loading into this
		/// existing instance rather than replacing it.
		/// </summary>
		public AuthenticationRequest()
		{
			Password = new SecureString();
		}

		/// <summary>
		/// Username, password and application information must be non-null. Memory size and screen
		/// dimensions are stored as given without checks.
		/// </summary>
		public AuthenticationRequest( string username, SecureString securePassword, ApplicationInformation applicationInformation, int memoryMegabyte, string screenDimensions )
		{
			Asserter.AssertIsNotNull( "username", username );
			Asserter.AssertIsNotNull( "password", securePassword );
			Asserter.AssertIsNotNull( "applicationInformation", applicationInformation );

			Username = username;
			Password = securePassword;
			_applicationInformation = applicationInformation;
			MachineName = EnvironmentUtility.MachineName;
			OSVersion = Environment.OSVersion.VersionString;
			MemoryMegabyte = memoryMegabyte;
			ScreenDimensions = screenDimensions;
			DotNetVersion = DotNetInfo.GetLatestVersion();
			Version = SerializationVersion.LatestVersion;
			// This goes through the IPAddress setter, so a null result from GetEndUserIP fails the
			// constructor's non-null assertion.
			IPAddress = RepairMethodData.GetEndUserIP();
		}

		#endregion

		#region Properties

		public string Username { get; private set; }
		public SecureString Password { get; private set; }
		/// <summary>
		/// Both application properties read through _applicationInformation. On a
		/// default-constructed instance they only work after ReadXml has created that object.
		/// </summary>
		public string ApplicationName
		{
			get { return _applicationInformation.ApplicationName; }
		}
		public string ApplicationVersion
		{
			get { return _applicationInformation.ApplicationVersion; }
		}
		public string MachineName { get; private set; }

		/// <summary>
		/// The setter rejects null. ReadXml assigns the field directly, so a missing ipAddress
		/// element leaves the value null.
		/// </summary>
		public string IPAddress
		{
			get { return _ipAddress; }
			set
			{
				Asserter.AssertIsNotNull( "IPAddress", value );
				_ipAddress = value;
			}
		}

		public string OSVersion { get; private set; }
		public int MemoryMegabyte { get; private set; }
		public string ScreenDimensions { get; private set; }
		public string DotNetVersion { get; private set; }
		public int Version { get; private set; }

		#endregion

		#region XML Serialization

		/// <exclude />
		private static class XmlTag
		{
			public const string Root = "authenticationRequest";
			public const string UserName = "userName";
			public const string Password = "password";
			public const string ApplicationName = "applicationName";
			public const string ApplicationVersion = "applicationVersion";
			public const string MachineName = "machineName";
			public const string IPAddress = "ipAddress";
			public const string OSVersion = "osVersion";
			public const string MemoryMegabyte = "memoryMegabyte";
			public const string ScreenDimensions = "screenDimensions";
			public const string Version = "version";
			public const string DotNetVersion = "dotNetVersion";
		}

		/// <exclude />
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <exclude />
		public override void ReadXml( XmlReader xmlReader )
		{
			// Elements are read in a fixed sequence that must match WriteXml: userName, password,
			// applicationName, applicationVersion, machineName, ipAddress, osVersion,
			// memoryMegabyte, screenDimensions, dotNetVersion, version.
			try
			{
				Username = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.UserName );
				Password.Load( XmlUtility.ReadRequiredElement( xmlReader, XmlTag.Password ) );

				string applicationName = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.ApplicationName );
				string applicationVersion = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.ApplicationVersion );
				// The ApplicationInformation constructor asserts that both values are non-empty.
				// An empty name or version therefore throws, and the catch block below wraps it.
				_applicationInformation = new ApplicationInformation( applicationName, applicationVersion );

				MachineName = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.MachineName );
				_ipAddress = XmlUtility.ReadOptionalElement( xmlReader, XmlTag.IPAddress );
				OSVersion = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.OSVersion );
				MemoryMegabyte = XmlUtility.ReadRequiredElementAsInt32( xmlReader, XmlTag.MemoryMegabyte );
				ScreenDimensions = XmlUtility.ReadRequiredElement( xmlReader, XmlTag.ScreenDimensions );
				DotNetVersion = XmlUtility.ReadOptionalElement( xmlReader, XmlTag.DotNetVersion );
				// Input with no version element is treated as version 2. For example, XML that
				// ends after dotNetVersion yields Version = 2.
				Version = XmlUtility.ReadOptionalElementAsInt32( xmlReader, XmlTag.Version ) ?? 2;
			}
			catch ( Exception e )
			{
				// Whatever failed, whether a missing required element, a bad number or a failed
				// assertion, callers see a single exception type that keeps the cause as its inner
				// exception.
				throw new FENSALIXException( "Invalid XML sent to AuthenticationRequest", e );
			}
		}

		/// <exclude />
		public override void WriteXml( XmlWriter xmlWriter )
		{
			try
			{
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.UserName, Username );
				// The SecureString is converted to an ordinary string so it can be written as
				// element text.
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Password, CryptoUtility.ToString( Password ) );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.ApplicationName, ApplicationName );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.ApplicationVersion, ApplicationVersion );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.MachineName, MachineName );
				// The IP address is written as a required element even though ReadXml treats it as
				// optional.
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.IPAddress, _ipAddress );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.OSVersion, OSVersion );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.MemoryMegabyte, MemoryMegabyte );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.ScreenDimensions, ScreenDimensions );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.DotNetVersion, DotNetVersion );
				XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.Version, Version );
			}
			catch ( Exception e )
			{
				// Writer failures are wrapped the same way as read failures, keeping the original
				// exception as the inner cause.
				throw new FENSALIXException( "Unexpected error serializing AuthenticationRequest", e );
			}
		}
		#endregion
	}}
