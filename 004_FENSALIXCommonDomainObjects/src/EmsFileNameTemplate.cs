namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides all of the supported EMS file name template constants.
	/// </summary>
	public static class EmsFileNameTemplate
	{
		/// <summary>
		/// Bare extensions without the leading dot, unlike the templates below, which carry the dot
		/// and a {0} placeholder for the base file name.
		/// </summary>
		public const string EnvelopeExtension = "env";
		public const string AdminOneExtension = "ad1";
		public const string AdminTwoExtension = "ad2";
		/// <summary>
		/// The 2.01 templates all format as base name plus extension. For base name "12345",
		/// Ems201Ad1FileNameTemplate gives "12345.ad1", and the 2.01 dbt and fpt templates give
		/// "12345.dbt" and "12345.fpt".
		/// </summary>
		public const string LineItemExtension = "lin";

		/// <summary>
		/// Represents the file name template for EMS 2.01 env file.
		/// </summary>
		public const string Ems201EnvFileNameTemplate = "{0}.env";

		/// <summary>
		/// Represents the file name template for EMS 2.01 ad1 file.
		/// </summary>
		public const string Ems201Ad1FileNameTemplate = "{0}.ad1";

		/// <summary>
		/// Represents the file name template for EMS 2.01 ad2 file.
		/// </summary>
		public const string Ems201Ad2FileNameTemplate = "{0}.ad2";

		/// <summary>
		/// Represents the file name template for EMS 2.01 lin file.
		/// </summary>
		public const string Ems201LinFileNameTemplate = "{0}.lin";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pfh file.
		/// </summary>
		public const string Ems201PfhFileNameTemplate = "{0}.pfh";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pfl file .
		/// </summary>
		public const string Ems201PflFileNameTemplate = "{0}.pfl";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pfm file .
		/// </summary>
		public const string Ems201PfmFileNameTemplate = "{0}.pfm";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pfo file .
		/// </summary>
		public const string Ems201PfoFileNameTemplate = "{0}.pfo";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pfp file .
		/// </summary>
		public const string Ems201PfpFileNameTemplate = "{0}.pfp";

		/// <summary>
		/// Represents the file name template for EMS 2.01 pft file .
		/// </summary>
		public const string Ems201PftFileNameTemplate = "{0}.pft";

		/// <summary>
		/// Represents the file name template for EMS 2.01 stl file.
		/// </summary>
		public const string Ems201StlFileNameTemplate = "{0}.stl";

		/// <summary>
		/// Represents the file name template for EMS 2.01 ttl file.
		/// </summary>
		public const string Ems201TtlFileNameTemplate = "{0}.ttl";

		/// <summary>
		/// Represents the file name template for EMS 2.01 dbt file.
		/// </summary>
		public const string Ems201DbtFileNameTemplate = "{0}.dbt";

		/// <summary>
		/// Represents the file name template for EMS 2.01 fpt file.
		/// </summary>
		public const string Ems201FptFileNameTemplate = "{0}.fpt";

		/// <summary>
		/// Represents the file name template for EMS 2.01 ven file.
		/// </summary>
		public const string Ems201VenFileNameTemplate = "{0}.ven";

		/// <summary>
		/// Represents the file name template for EMS 2.01 veh file.
		/// </summary>
		public const string Ems201VehFileNameTemplate = "{0}.veh";

		#region EMS 2.6 file templates
		/// <summary>
		/// Represents the file name template for EMS 2.6 env file.
		/// </summary>
		public const string Ems26EnvFileNameTemplate = "{0}.env";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad1 file.
		/// </summary>
		public const string Ems26Ad1FileNameTemplate = "{0}a.ad1";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad1 dbt file.
		/// </summary>
		public const string Ems26Ad1DbtFileNameTemplate = "{0}a.dbt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad1 fpt file.
		/// </summary>
		public const string Ems26Ad1FptFileNameTemplate = "{0}a.fpt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad2 file.
		/// </summary>
		public const string Ems26Ad2FileNameTemplate = "{0}b.ad2";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad2 dbt file.
		/// </summary>
		public const string Ems26Ad2DbtFileNameTemplate = "{0}b.dbt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ad2 fpt file.
		/// </summary>
		public const string Ems26Ad2FptFileNameTemplate = "{0}b.fpt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 lin file.
		/// </summary>
		public const string Ems26LinFileNameTemplate = "{0}.lin";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pfh file.
		/// </summary>
		public const string Ems26PfhFileNameTemplate = "{0}.pfh";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pfl file .
		/// </summary>
		public const string Ems26PflFileNameTemplate = "{0}.pfl";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pfm file .
		/// </summary>
		public const string Ems26PfmFileNameTemplate = "{0}.pfm";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pfo file .
		/// </summary>
		public const string Ems26PfoFileNameTemplate = "{0}.pfo";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pfp file .
		/// </summary>
		public const string Ems26PfpFileNameTemplate = "{0}.pfp";

		/// <summary>
		/// Represents the file name template for EMS 2.6 pft file .
		/// </summary>
		public const string Ems26PftFileNameTemplate = "{0}.pft";

		/// <summary>
		/// Represents the file name template for EMS 2.6 stl file.
		/// </summary>
		public const string Ems26StlFileNameTemplate = "{0}.stl";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ttl file.
		/// </summary>
		public const string Ems26TtlFileNameTemplate = "{0}.ttl";

		/// <summary>
		/// Represents the file name template for EMS 2.6 dbt file.
		/// </summary>
		public const string Ems26DbtFileNameTemplate = "{0}.dbt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 fpt file.
		/// </summary>
		public const string Ems26FptFileNameTemplate = "{0}.fpt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 ven file.
		/// </summary>
		public const string Ems26VenFileNameTemplate = "{0}.ven";

		/// <summary>
		/// Represents the file name template for EMS 2.6 veh file.
		/// </summary>
		public const string Ems26VehFileNameTemplate = "{0}v.veh";

		/// <summary>
		/// Represents the file name template for EMS 2.6 veh dbt file.
		/// </summary>
		public const string Ems26VehDbtFileNameTemplate = "{0}v.dbt";

		/// <summary>
		/// Represents the file name template for EMS 2.6 veh fpt file.
		/// </summary>
		public const string Ems26VehFptFileNameTemplate = "{0}v.fpt";
		#endregion EMS 2.6 file templates
	}
}
