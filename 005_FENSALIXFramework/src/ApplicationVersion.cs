namespace FENSALIX.Framework
{
    #region Using Directives
    using System;
    using System.IO;
    using System.Reflection;
    #endregion

	/// <summary>
	/// Provides access to some very level application information.
	/// </summary>
	public static class ApplicationVersion
	{
		/// <summary>
        /// Gets the assembly version.
        /// </summary>
        /// <value>The formatted version number, in the form x.x.x.x</value>
		public static string FormattedVersion
		{
			get
			{
				Version version = Assembly.GetExecutingAssembly().GetName().Version;
				return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build.ToString("0#"), version.Revision.ToString("0####"));
			}
		}

        /// <summary>
        /// Gets the build version.
        /// </summary>
        /// <value>The visual Build Number.</value>
        public static string VBuildNumber
        {
            get
            {

                string in_location = Assembly.GetExecutingAssembly().Location;
                FileInfo theExe = new FileInfo(in_location);

                // Uses the name of the folder the assembly sits in, dropping all leading 'v'
                // characters. A folder named "v4.2" gives "4.2".
                return theExe.Directory.Name.TrimStart('v');
            }
        }
	}
}
