using System;
using System.ComponentModel;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents the various labor types which identify the type of work performed to
	/// achieve the passed model-labor operation.
	/// </summary>
    public enum LaborType : int
    {
		/// <summary>
		/// Body specific labor type.
		/// </summary>
		[Description("Body")]
		[ShortDescription("Body")]
		LAB = 1,

		/// <summary>
		/// Diagnostic specific labor type.
		/// </summary>
		[Description("Diagnostic")]
		[ShortDescription("Diag")]
		LAD,

		/// <summary>
		/// Electrical specific labor type.
		/// </summary>
		[Description("Electrical")]
		[ShortDescription("Elec")]
		LAE,

		/// <summary>
		/// Refinish specific labor type.
		/// </summary>
		[Description("Refinish")]
		[ShortDescription("Ref")]
		LAR,

		/// <summary>
		/// Structural specific labor type.
		/// </summary>
		[Description("Structural")]
		[ShortDescription("Struc")]
		LAS,

		/// <summary>
		/// Frame specific labor type.
		/// </summary>
		[Description("Frame")]
		[ShortDescription("Frame")]
		LAF,

		/// <summary>
		/// Mechanical specific labor type.
		/// </summary>
		[Description("Mechanical")]
		[ShortDescription("Mech")]
		LAM,

		/// <summary>
		/// Glass specific labor type.
		/// </summary>
		[Description("Glass")]
		[ShortDescription("Glass")]
		LAG,

		/// <summary>
		/// User defined labor type.
		/// </summary>
		[Description("User Defined")]
		[ShortDescription("UD")]
		LAU,
		
		/// <summary>
		/// Total labor for the estimate.
		/// </summary>
		[Description("Labor Total")]
		[ShortDescription("Total")]
		LAT,

		/// <summary>
		/// User defined labor type 1.
		/// </summary>
		[Description("User Defined Type 1")]
		[ShortDescription("UD1")]
		LA1,

		/// <summary>
		/// User defined labor type 2.
		/// </summary>
		[Description("User Defined Type 2")]
		[ShortDescription("UD2")]
		LA2,

		/// <summary>
		/// User defined labor type 3.
		/// </summary>
		[Description("User Defined Type 3")]
		[ShortDescription("UD3")]
		LA3,

		/// <summary>
		/// User defined labor type 4.
		/// </summary>
		[Description("User Defined Type 4")]
		[ShortDescription("UD4")]
		LA4
	}
}
