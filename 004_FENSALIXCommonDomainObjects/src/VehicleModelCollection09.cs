using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleModel09s representing all the models.
	/// </summary>
	[XmlSchemaVersion(1.3d)]
	[Obsolete]
	public class VehicleModelCollection09 : ReferenceDataEntryDictWrapper<string, VehicleModel09>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleModelCollection09()
		{
		}

        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleModelCollection09(ICollection<VehicleModel09> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

		#endregion Constructors and destructor
		#region Public methods

        /// <summary>
        /// Gets a FENSALIX Vehicle Model observation value by FENSALIX Vehicle Model name.
        /// </summary>
        /// <param name="name">The name of the observation to fetch.</param>
        /// <param name="vehicleModel">The vehicle model to be retrieved.</param>
        /// <returns>Returns whether the vehicle model was actually found or not.</returns>
        public bool TryGetByName(string name, out VehicleModel09 vehicleModel)
        {
            // Case-insensitive name scan across all makes; the first match is returned, otherwise
            // null.
            vehicleModel = ValueList.Find(delegate(VehicleModel09 selectedVehicleModel) { return String.Compare(name, selectedVehicleModel.Name, true) == 0; });
            return (vehicleModel != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Model observation value by FENSALIX Vehicle Model code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleModel">The vehicle model to be retrieved.</param>
		/// <returns>Returns whether the vehicle model was actually found or not.</returns>
		public bool TryGetByCode(string code, out VehicleModel09 vehicleModel)
		{
            // Code match ignores case; returns the first match or null.
            vehicleModel = ValueList.Find(delegate(VehicleModel09 selectedVehicleModel) { return String.Compare(code, selectedVehicleModel.Code, true) == 0; });
			return (vehicleModel != null);
		}

		#endregion Public methods
	}
}
