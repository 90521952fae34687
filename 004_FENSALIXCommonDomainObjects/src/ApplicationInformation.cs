using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The ApplicationInformation class contains vital information about a given application.
	/// </summary>
	public sealed class ApplicationInformation
	{
		/// <summary>
		/// This constructor sets immutable data about an application.
		/// </summary>
		/// <param name="applicationName"></param>
		/// <param name="applicationVersion"></param>
		public ApplicationInformation( string applicationName, string applicationVersion )
		{
			// Both values must be non-empty. This also applies when AuthenticationRequest rebuilds
			// this object from XML.
			Asserter.AssertIsNotNullOrEmptyString( "applicationName", applicationName );
			Asserter.AssertIsNotNullOrEmptyString( "applicationVersion", applicationVersion );
			ApplicationName = applicationName;
			ApplicationVersion = applicationVersion;
		}

		/// <summary>
		/// Takes the name from ApplicationDataUtility, which is not checked here. Only the version
		/// must be non-empty.
		/// </summary>
		public ApplicationInformation( string applicationVersion )
		{
			Asserter.AssertIsNotNullOrEmptyString( "applicationVersion", applicationVersion );
			ApplicationName = ApplicationDataUtility.ApplicationName;
			ApplicationVersion = applicationVersion;
		}

		public string ApplicationName { get; private set; }
		public string ApplicationVersion { get; private set; }
	}
}
