
namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Extensions to the vehicle header interfaces.
	/// </summary>
	public static class VehicleHeaderExtensions
	{
		/// <summary>
		/// General case vehicle description that uses the common vehicle header properties.
		/// </summary>
		/// <param name="vehicle">The vehicle to query for description.</param>
		/// <returns>The summary description of the vehicle.</returns>
		public static string GetDescription(this IVehicleHeader vehicle)
		{
			// Short form uses only year, make and model; formatting of missing parts is left to
			// VehicleUtility.
			return VehicleUtility.GetDescription(vehicle.Year, vehicle.MakeName, vehicle.ModelName);
		}

		/// <summary>
		/// General case vehicle description that uses the common vehicle header properties.
		/// </summary>
		/// <param name="vehicle">The vehicle to query for description.</param>
		/// <returns>The full description of the vehicle.</returns>
		public static string GetFullDescription(this IVehicleHeaderFull vehicle)
		{
			// Full form adds the body style and engine names to the short description's parts, in
			// that order.
			return VehicleUtility.GetDescription(vehicle.Year, vehicle.MakeName, vehicle.ModelName, vehicle.BodyStyleName, vehicle.EngineName);
		}

	}
}
