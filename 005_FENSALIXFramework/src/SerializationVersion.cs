namespace FENSALIX.Framework
{
	/// <summary>
	/// Defines the versions of schemas/serialization that this TM supports.
	/// </summary>
	/// <remarks>
	/// These values need to remain in order of serialization version lowest to highest
	/// and should match what is in Version.xml file.
	/// These values are used for many XML classes even if TM isn't exchanging that class
	/// with the TCU but is exchanging another class that has this class as a member.
	/// </remarks>
	public static class SerializationVersion
	{
		/// <summary>
		/// Values are compared numerically, for example as MessageVersion &lt;= messageVersion, so
		/// each new version must be larger than every existing one. Values 7 to 9 and 27 are not
		/// assigned here.
		/// </summary>
		public const int Original = 1;
		public const int RFNCSP1 = 2;
		public const int RFCOMM = 3;
		public const int V1_3 = 4;
		public const int V1_3SP3 = 5;
		public const int V1_3SP7 = 6;
		public const int V1_4 = 10;
		public const int V1_4_1 = 11;
		public const int V1_4_2 = 12;
		public const int V1_4_3 = 13;
		public const int V1_4_4 = 14;
		public const int V1_4_5 = 15;
		public const int V1_4_6 = 16;
		public const int V1_4_7 = 17;
		public const int V1_4_8 = 18;
		public const int V1_4_9 = 19;
		public const int V2_0_0 = 20;
		public const int V2_1_0 = 21;
		public const int V2_2_0 = 22;
		public const int V2_3_0 = 23;
        public const int V2_4_0 = 24;
        public const int V2_5_0 = 25;
        public const int V2_6_0 = 26;
        public const int V2_7_0PostNACE = 28;
        public const int V2_9_0 = 29;
        public const int V2_9_5 = 30;
        public const int V3_0_0 = 31;
        public const int V3_0_5 = 32;
        public const int V3_1_0 = 33;
        public const int V3_1_0b = 34;
        public const int V3_2_0 = 35;
        public const int V3_3_0 = 36;
        public const int V3_4_0 = 37;
        public const int V3_4_5 = 38;
        public const int V3_4_6 = 39;
        public const int V3_5_0 = 40;
        public const int V3_6_0 = 41;
        public const int V3_7_0 = 42;
        public const int V3_8_0 = 43;
        public const int V3_8_5 = 44;
        public const int V3_9_0 = 45;
        public const int V3_9_5 = 46;
        /// <summary>
        /// A newly added version is not used by default until LatestVersion below is pointed at it,
        /// because new XmlVersionConvertableBase instances start at LatestVersion.
        /// </summary>
        public const int V3_9_6 = 47;

		/// <summary>
		/// Latest version understood by this game switch version.
		/// </summary>
        public static readonly int LatestVersion = SerializationVersion.V3_9_6;
	}
}
