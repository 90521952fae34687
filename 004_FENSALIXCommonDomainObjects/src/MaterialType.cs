using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents the available areas of operation into which a materials price can be distributed.
	/// </summary>
	public enum MaterialType : int
	{
		/// <summary>
		/// Paint specific material type.
		/// </summary>
		[Description("Paint")]
		MAPA = 1,

		/// <summary>
		/// Shop specific material type.
		/// </summary>
		[Description("Shop")]
		MASH = 2,

		/// <summary>
		/// Hazardous waste specific material type.
		/// </summary>
		[Description("Hazardous Waste")]
		MAHW = 3,

		/// <summary>
		/// Two stage finish (clear coat) paint material type.
		/// </summary>
		[Description("2-Stage Paint (Clear Coat)")]
		MA2S = 4,

		/// <summary>
		/// Three stage paint specific material type.
		/// </summary>
		[Description("3-Stage Paint")]
		MA3S = 5,

		/// <summary>
		/// Two toned paint specific material type.
		/// </summary>
		[Description("2-Tone Paint")]
		MA2T = 6,

		/// <summary>
		/// Blend specific material type.
		/// </summary>
		[Description("Blend")]
		MABL = 7,

		/// <summary>
		/// Color sand and buff specific material type.
		/// </summary>
		[Description("Color Sand and Buff")]
		MACS = 8,

		/// <summary>
		/// Tire disposal specific material type.
		/// </summary>
		[Description("Tire Disposal")]
		MATD = 9,

		/// <summary>
		/// Total materials for the estimate.
		/// </summary>
		[Description("Material Total")]
		MAT = 10
	}
}
