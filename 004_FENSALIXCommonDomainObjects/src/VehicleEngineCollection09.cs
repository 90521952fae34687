using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleEngines pairs representing all the engine types.
	/// </summary>
	[Obsolete]
	[XmlSchemaVersion(1.0d)]
	public class VehicleEngineCollection09 : ReferenceDataEntryDictWrapper<string, VehicleEngine09>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleEngineCollection09()
		{
		}
        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleEngineCollection09(ICollection<VehicleEngine09> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

		#endregion Constructors and destructor
		#region Public methods

        /// <summary>
        /// Gets a FENSALIX Vehicle Engine observation value by FENSALIX Vehicle Engine name.
        /// </summary>
        /// <param name="name">The name of the observation to fetch.</param>
        /// <param name="vehicleEngine">The vehicle engine to be retrieved.</param>
        /// <returns>Returns whether the vehicle engine was actually found or not.</returns>
        public bool TryGetByName(string name, out VehicleEngine09 vehicleEngine)
        {
            // Case-insensitive name scan; the first match is returned, otherwise null.
            vehicleEngine = ValueList.Find(delegate(VehicleEngine09 selectedVehicleEngine) { return String.Compare(name, selectedVehicleEngine.Name, true) == 0; });
            return (vehicleEngine != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Engine observation value by FENSALIX Vehicle Engine code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleEngine">The vehicle engine to be retrieved.</param>
		/// <returns>Returns whether the vehicle engine was actually found or not.</returns>
		public bool TryGetByCode(string code, out VehicleEngine09 vehicleEngine)
		{
            // Code match ignores case; returns the first match or null.
            vehicleEngine = ValueList.Find(delegate(VehicleEngine09 selectedVehicleEngine) { return String.Compare(code, selectedVehicleEngine.Code, true) == 0; });
			return (vehicleEngine != null);
		}

		#endregion Public methods
	}
}
