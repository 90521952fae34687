using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleEngines pairs representing all the engine types.
	/// </summary>
	[XmlSchemaVersion(1.0d)]
    public class VehicleEngineCollection : ReferenceDataEntryDictWrapper<string, VehicleEngine>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleEngineCollection()
		{
		}
        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleEngineCollection(ICollection<VehicleEngine> list, DateTime modifiedDateTime)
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
        public bool TryGetByName(string name, out VehicleEngine vehicleEngine)
        {
            // Case-insensitive linear scan; with duplicate names the earliest entry is returned,
            // and null is returned on a miss.
            vehicleEngine = ValueList.Find(delegate(VehicleEngine selectedVehicleEngine) { return String.Compare(name, selectedVehicleEngine.Name, true) == 0; });
            return (vehicleEngine != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Engine observation value by FENSALIX Vehicle Engine code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleEngine">The vehicle engine to be retrieved.</param>
		/// <returns>Returns whether the vehicle engine was actually found or not.</returns>
		public bool TryGetByCode(string code, out VehicleEngine vehicleEngine)
		{
            // Code match ignores case, so "abc" and "ABC" find the same engine; the first match
            // wins.
            vehicleEngine = ValueList.Find(delegate(VehicleEngine selectedVehicleEngine) { return String.Compare(code, selectedVehicleEngine.Code, true) == 0; });
			return (vehicleEngine != null);
		}

		#endregion Public methods
	}
}
