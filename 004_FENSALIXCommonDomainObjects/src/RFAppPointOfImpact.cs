/*
 * Point-of-impact codes valued 1 to 66 for POI0 through POI65, each one more than its member
 * suffix, then two members at 100 and 101 after an unused gap. Each member except POI0 carries a
 * Description label that is kept apart from its number, so editing a label leaves the numeric
 * value unchanged. No member is zero, so default(RFAppPointOfImpact) is not a named code.
 */
using System.ComponentModel;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Every value is explicit, so reordering lines changes no number; a new member needs an unused
	/// value, such as one between 66 and 100.
	/// </summary>
	public enum RFAppPointOfImpact
	{
		/// <summary>
		/// POI0 is the only member without a Description, so reading a Description attribute for
		/// value 1 finds none.
		/// </summary>
		POI0 = 1,
		[Description("01 Right Front")]
		POI1 = 2,
		[Description("02 Right Front Pillar (Right Side)")]
		POI2 = 3,
		[Description("03 Right T-Bone (Right Side)")]
		POI3 = 4,
		[Description("04 Right Qtr Post (Right Side)")]
		POI4 = 5,
		[Description("05 Right Rear")]
		POI5 = 6,
		[Description("06 Rear")]
		POI6 = 7,
		[Description("07 Left Rear")]
		POI7 = 8,
		[Description("08 Left Qtr Post (Left Side)")]
		POI8 = 9,
		[Description("09 Left T-Bone (Left Side)")]
		POI9 = 10,
		[Description("10 Left Front Pillar (Left Side)")]
		POI10 = 11,
		[Description("11 Left Front")]
		POI11 = 12,
		[Description("12 Front")]
		POI12 = 13,
		[Description("13 Rollover")]
		POI13 = 14,
		[Description("14 Unknown")]
		POI14 = 15,
		[Description("15 Total Loss")]
		POI15 = 16,
		[Description("16 Non-Collision")]
		POI16 = 17,
		[Description("17 Left & Right Side")]
		POI17 = 18,
		[Description("18 Front & Rear")]
		POI18 = 19,
		/// <summary>
		/// The text after the number is not unique: All Over also labels POI34, and Undercarriage
		/// labels both POI21 and POI28, so matching on label text can return two members.
		/// </summary>
		[Description("19 All Over")]
		POI19 = 20,
		[Description("20 Strip")]
		POI20 = 21,
		[Description("21 Undercarriage")]
		POI21 = 22,
		[Description("22 Total Burn")]
		POI22 = 23,
		[Description("23 Interior Burn")]
		POI23 = 24,
		[Description("24 Engine Burn")]
		POI24 = 25,
		[Description("25 Hood")]
		POI25 = 26,
		[Description("26 Deck Lid")]
		POI26 = 27,
		[Description("27 Roof")]
		POI27 = 28,
		[Description("28 Undercarriage")]
		POI28 = 29,
		/// <summary>
		/// From here on, several labels reuse numbers already used above (25, 26, 27, 28), so
		/// the label prefix cannot be used as a key.
		/// </summary>
		[Description("25 Fresh Water")]
		POI29 = 30,
		/// <summary>
		/// Here the label number departs from the member suffix: POI29 shows 25, POI30 shows 26 and
		/// POI32 shows 29, while POI31 shows 31 and POI33 onward match again.
		/// </summary>
		[Description("26 Salt Water")]
		POI30 = 31,
		[Description("31 Stripped")]
		POI31 = 32,
		[Description("29 Vandalized")]
		POI32 = 33,
		[Description("33 No Damage")]
		POI33 = 34,
		[Description("34 All Over")]
		POI34 = 35,
		[Description("35 Engine")]
		POI35 = 36,
		[Description("36 Windshield")]
		POI36 = 37,
		[Description("37 Left Windshield")]
		POI37 = 38,
		[Description("38 Right Windshield")]
		POI38 = 39,
		[Description("39 Back Glass")]
		POI39 = 40,
		[Description("40 Left Front Door Glass")]
		POI40 = 41,
		[Description("41 Right Front Door Glass")]
		POI41 = 42,
		[Description("42 Left Front Vent Glass")]
		POI42 = 43,
		[Description("43 Right Front Vent Glass")]
		POI43 = 44,
		[Description("44 Left Rear Door Glass")]
		POI44 = 45,
		[Description("45 Right Rear Door Glass")]
		POI45 = 46,
		[Description("46 Left Rear Vent Glass")]
		POI46 = 47,
		[Description("47 Right Rear Vent Glass")]
		POI47 = 48,
		[Description("48 Left Rear Quarter Glass")]
		POI48 = 49,
		[Description("49 Right Rear Quarter Glass")]
		POI49 = 50,
		[Description("50 Left Side Middle Glass")]
		POI50 = 51,
		[Description("51 Right Side Middle Glass")]
		POI51 = 52,
		[Description("52 Left Headlamp")]
		POI52 = 53,
		[Description("53 Right Headlamp")]
		POI53 = 54,
		[Description("54 Left Tailamp")]
		POI54 = 55,
		[Description("55 Right Tailamp")]
		POI55 = 56,
		[Description("56 Sunroof")]
		POI56 = 57,
		[Description("57 Left T-Top")]
		POI57 = 58,
		[Description("58 Right T-Top")]
		POI58 = 59,
		[Description("59 Slider")]
		POI59 = 60,
		[Description("60 Left Back Glass")]
		POI60 = 61,
		[Description("61 Right Back Glass")]
		POI61 = 62,
		[Description("62 Left Mirror")]
		POI62 = 63,
		[Description("63 Right Mirror")]
		POI63 = 64,
		[Description("64 Other")]
		POI64 = 65,
		[Description("65 All Glass")]
		POI65 = 66,
		/// <summary>
		/// POIHail and POIGlass sit at 100 and 101, outside the 1 to 66 run, so a range check over
		/// 1 to 66 misses them and value minus one gives no suffix for them.
		/// </summary>
		[Description("27 Hail")]
		POIHail = 100,
		[Description("28 Glass")]
		POIGlass = 101
	}
}
