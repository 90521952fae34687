/*
 * Enumerates point-of-impact codes for two vehicle families in one int-backed enum, each member
 * tagged with one of two marker attributes: the vehicle marker on every POI member and the
 * motorcycle marker on every MCPOI member. Vehicle members occupy values 1 to 66 plus 100 and 101,
 * and motorcycle members 1001 to 1021, so the two families never share a value. Display text comes
 * from DescriptionAttribute where present, and many vehicle members have none. Because most
 * vehicle values are assigned implicitly by position, their numbers depend on declaration order.
 */
namespace FENSALIX.Common.DomainObjects
{
	using System.ComponentModel;

	using FENSALIX.Framework;

	/// <summary>
	/// Legal values for elements based on the PointOfImpactType 
	/// simple type in the Pathways XMLSchema.  
	/// Note:  The XMLSchema value is written into the description for each definition.
    /// 
    /// Motorcycle Point Of Impact values are not included in XMLschema.
    /// Other Motorcycle Point Of Impact values are as follows, V is Vehicle and MC is Motor Cycle 
    ///  MCPOI1 => "01 Right Front"
    ///  MCPOI2 => "02 Right Side"
    ///  MCPOI3 => "03 Right Rear"
    ///  MCPOI4 => "04 Rear"
    ///  MCPOI5 => "05 Left Rear" 
    ///  MCPOI6 => "06 Left Side" 
    ///  MCPOI7 => "07 Left Front"
    ///  MCPOI8 => "08 Front"
    ///  MCPOI9 => "09 Unknown"
    ///  MCPOI10 => "10 Total Loss"
    ///  MCPOI11 => "11 Non-Collision"
    ///  MCPOI12 => "12 Left & Right Side"
    ///  MCPOI13 => "13 Front & Rear"
    ///  MCPOI14 => "14 All Over" 
    ///  MCPOI15 => "15 Strip"
    ///  MCPOI16 => "16 Total Burn"
    ///  MCPOI17 => "17 Engine Burn"
    ///  MCPOI18 => "18 Fresh Water"
    ///  MCPOI19 => "19 Salt Water"
    ///  MCPOI20 => "20 Glass"
    ///  MCPOIGlass => "21 Vandalized"
	/// </summary>
	public enum PointOfImpact
	{
        /// <summary>
        /// POI0 takes value 1 and carries no Description; every later POI member up to POI65 is
        /// numbered implicitly, so POIn equals n + 1 (POI12, Front, is 13). Inserting, removing or
        /// reordering a member here shifts the value of each member after it.
        /// </summary>
        [VehiclePointOfImpact]
		POI0 = 1, 
		/// <summary>
		/// The two-digit prefix in each description is display text, not the value: it matches the
		/// member suffix through POI24 and then drifts, as POI29 (value 30) reads 25 and POI32
		/// (value 33) reads 29.
		/// </summary>
		[Description("01 Right Front")]
        [VehiclePointOfImpact]
		POI1, 
		[Description("02 Right Front Pillar (Right Side)")]
        [VehiclePointOfImpact]
		POI2, 
		[Description("03 Right T-Bone (Right Side)")]
        [VehiclePointOfImpact]
		POI3, 
        [Description("04 Right Qtr Post (Right Side)")]
        [VehiclePointOfImpact]
		POI4, 
		[Description("05 Right Rear")]
        [VehiclePointOfImpact]
		POI5, 
		[Description("06 Rear")]
        [VehiclePointOfImpact]
		POI6, 
		[Description("07 Left Rear")]
        [VehiclePointOfImpact]
		POI7, 
		[Description("08 Left Qtr Post (Left Side)")]
        [VehiclePointOfImpact]
		POI8, 
		[Description("09 Left T-Bone (Left Side)")]
        [VehiclePointOfImpact]
		POI9, 
		[Description("10 Left Front Pillar (Left Side)")]
        [VehiclePointOfImpact]
		POI10, 
		[Description("11 Left Front")]
        [VehiclePointOfImpact]
		POI11, 
		[Description("12 Front")]
        [VehiclePointOfImpact]
		POI12, 
		[Description("13 Rollover")]
        [VehiclePointOfImpact]
		POI13, 
		[Description("14 Unknown")]
        [VehiclePointOfImpact]
		POI14, 
		[Description("15 Total Loss")]
        [VehiclePointOfImpact]
		POI15, 
		[Description("16 Non-Collision")]
        [VehiclePointOfImpact]
		POI16, 
		[Description("17 Left & Right Side")]
        [VehiclePointOfImpact]
		POI17, 
		[Description("18 Front & Rear")]
        [VehiclePointOfImpact]
		POI18, 
		[Description("19 All Over")]
        [VehiclePointOfImpact]
		POI19, 
		[Description("20 Strip")]
        [VehiclePointOfImpact]
		POI20, 
		[Description("21 Undercarriage")]
        [VehiclePointOfImpact]
		POI21, 
		[Description("22 Total Burn")]
        [VehiclePointOfImpact]
		POI22, 
		[Description("23 Interior Burn")]
        [VehiclePointOfImpact]
		POI23, 
		[Description("24 Engine Burn")]
        [VehiclePointOfImpact]
		POI24, 
        /// <summary>
        /// POI25 to POI28, values 26 to 29, carry only the vehicle marker and no Description.
        /// </summary>
        [VehiclePointOfImpact]
		POI25, 
        [VehiclePointOfImpact]
		POI26, 
        [VehiclePointOfImpact]
		POI27, 
        [VehiclePointOfImpact]
		POI28, 
		[Description("25 Fresh Water")]
        [VehiclePointOfImpact]
		POI29, 
		[Description("26 Salt Water")]
        [VehiclePointOfImpact]
		POI30, 
        /// <summary>
        /// POI31, value 32, likewise has no Description.
        /// </summary>
        [VehiclePointOfImpact]
		POI31, 
		[Description("29 Vandalized")]
        [VehiclePointOfImpact]
		POI32,
        /// <summary>
        /// POI33 to POI65 take values 34 to 66 and carry only the vehicle marker; one more implicit
        /// member after POI65 would take 67, still below the explicit value of POIHail.
        /// </summary>
        [VehiclePointOfImpact]
        POI33,
        [VehiclePointOfImpact]
        POI34,
        [VehiclePointOfImpact]
        POI35,
        [VehiclePointOfImpact]
        POI36,
        [VehiclePointOfImpact]
        POI37,
        [VehiclePointOfImpact]
        POI38,
        [VehiclePointOfImpact]
        POI39,
        [VehiclePointOfImpact]
        POI40,
        [VehiclePointOfImpact]
        POI41,
        [VehiclePointOfImpact]
        POI42,
        [VehiclePointOfImpact]
        POI43,
        [VehiclePointOfImpact]
        POI44,
        [VehiclePointOfImpact]
        POI45,
        [VehiclePointOfImpact]
        POI46,
        [VehiclePointOfImpact]
        POI47,
        [VehiclePointOfImpact]
        POI48,
        [VehiclePointOfImpact]
        POI49,
        [VehiclePointOfImpact]
        POI50,
        [VehiclePointOfImpact]
        POI51,
        [VehiclePointOfImpact]
        POI52,
        [VehiclePointOfImpact]
        POI53,
        [VehiclePointOfImpact]
        POI54,
        [VehiclePointOfImpact]
        POI55,
        [VehiclePointOfImpact]
        POI56,
        [VehiclePointOfImpact]
        POI57,
        [VehiclePointOfImpact]
        POI58,
        [VehiclePointOfImpact]
        POI59,
        [VehiclePointOfImpact]
        POI60,
        [VehiclePointOfImpact]
        POI61,
        [VehiclePointOfImpact]
        POI62,
        [VehiclePointOfImpact]
        POI63,
        [VehiclePointOfImpact]
        POI64,
        [VehiclePointOfImpact]
        POI65,
		/// <summary>
		/// Explicit values restart at 100, leaving a gap after POI65 (66); the descriptions of Hail
		/// and Glass number them 27 and 28, between Salt Water (26) and Vandalized (29).
		/// </summary>
		[Description("27 Hail")]
        [VehiclePointOfImpact]
		POIHail = 100, 
		[Description("28 Glass")]
        [VehiclePointOfImpact]
		POIGlass = 101,
        /// <summary>
        /// Motorcycle members use explicit values from 1001, with MCPOIn equal to 1000 + n, so they
        /// stay clear of the vehicle range; each one puts its Description and the motorcycle marker
        /// in a single attribute list.
        /// </summary>
        [Description("01 Right Front"), MotorcyclePointOfImpact]
        MCPOI1 = 1001,
        [Description("02 Right Side"), MotorcyclePointOfImpact]
        MCPOI2 = 1002,
        [Description("03 Right Rear"), MotorcyclePointOfImpact]
        MCPOI3 = 1003,
        [Description("04 Rear"), MotorcyclePointOfImpact]
        MCPOI4 = 1004,
        [Description("05 Left Rear"), MotorcyclePointOfImpact]
        MCPOI5 = 1005,
        [Description("06 Left Side"), MotorcyclePointOfImpact]
        MCPOI6 = 1006,
        [Description("07 Left Front"), MotorcyclePointOfImpact]
        MCPOI7 = 1007,
        [Description("08 Front"), MotorcyclePointOfImpact]
        MCPOI8 = 1008,
        [Description("09 Unknown"), MotorcyclePointOfImpact]
        MCPOI9 = 1009,
        [Description("10 Total Loss"), MotorcyclePointOfImpact]
        MCPOI10 = 1010,
        [Description("11 Non-Collision"), MotorcyclePointOfImpact]
        MCPOI11 = 1011,
        [Description("12 Left & Right Side"), MotorcyclePointOfImpact]
        MCPOI12 = 1012,
        [Description("13 Front & Rear"), MotorcyclePointOfImpact]
        MCPOI13 = 1013,
        [Description("14 All Over"), MotorcyclePointOfImpact]
        MCPOI14 = 1014,
        [Description("15 Strip"), MotorcyclePointOfImpact]
        MCPOI15 = 1015,
        [Description("16 Total Burn"), MotorcyclePointOfImpact]
        MCPOI16 = 1016,
        [Description("17 Engine Burn"), MotorcyclePointOfImpact]
        MCPOI17 = 1017,
        [Description("18 Fresh Water"), MotorcyclePointOfImpact]
        MCPOI18 = 1018,
        [Description("19 Salt Water"), MotorcyclePointOfImpact]
        MCPOI19 = 1019,
        [Description("20 Glass"), MotorcyclePointOfImpact]
        MCPOI20 = 1020,
        /// <summary>
        /// At 1021 this is the last member and the highest value in the enum.
        /// </summary>
        [Description("21 Vandalized"), MotorcyclePointOfImpact]
        MCPOIGlass = 1021
	}
}
