using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleModels representing all the models.
	/// </summary>
    [XmlSchemaVersion(1.3d)]
    public class VehicleModelCollection : ReferenceDataEntryDictWrapper<string, VehicleModel>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleModelCollection()
		{
		}

        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleModelCollection(ICollection<VehicleModel> list, DateTime modifiedDateTime)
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
        public bool TryGetByName(string name, out VehicleModel vehicleModel)
        {
            // Matches the name across all makes, ignoring case; models sharing a name under
            // different makes resolve to the first one in the list.
            vehicleModel = ValueList.Find(delegate(VehicleModel selectedVehicleModel) { return String.Compare(name, selectedVehicleModel.Name, true) == 0; });
            return (vehicleModel != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Model observation value by FENSALIX Vehicle Model code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleModel">The vehicle model to be retrieved.</param>
		/// <returns>Returns whether the vehicle model was actually found or not.</returns>
		public bool TryGetByCode(string code, out VehicleModel vehicleModel)
		{
            // Case-insensitive code match; the first entry found is returned, and the out value is
            // null on a miss.
            vehicleModel = ValueList.Find(delegate(VehicleModel selectedVehicleModel) { return String.Compare(code, selectedVehicleModel.Code, true) == 0; });
			return (vehicleModel != null);
		}

		#endregion Public methods
	}
}
