using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleBodyStyles representing all the body styles.
	/// </summary>
    [XmlSchemaVersion(1.3d)]
    public class VehicleBodyStyleCollection : ReferenceDataEntryDictWrapper<string, VehicleBodyStyle>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleBodyStyleCollection()
		{
		}

        /// <summary>
        /// Builds the collection from an existing list stamped with the time the reference data was
        /// last modified.
        /// </summary>
        public VehicleBodyStyleCollection(ICollection<VehicleBodyStyle> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

		#endregion Constructors and destructor
		#region Public methods

        /// <summary>
        /// Gets a FENSALIX Vehicle Body Style observation value by FENSALIX Vehicle Body Style name.
        /// </summary>
        /// <param name="name">The name of the observation to fetch.</param>
        /// <param name="vehicleBodyStyle">The vehicle body style to be retrieved.</param>
        /// <returns>Returns whether the vehicle body style was actually found or not.</returns>
        public bool TryGetByName(string name, out VehicleBodyStyle vehicleBodyStyle)
        {
            // Linear search with a case-insensitive, culture-sensitive compare; the first match
            // wins when names repeat, and null matches only a null name.
            vehicleBodyStyle = ValueList.Find(delegate(VehicleBodyStyle selectedVehicleBodyStyle) { return String.Compare(name, selectedVehicleBodyStyle.Name, true) == 0; });
            return (vehicleBodyStyle != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Body Style observation value by FENSALIX Vehicle Body Style code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleBodyStyle">The vehicle body style to be retrieved.</param>
		/// <returns>Returns whether the vehicle body style was actually found or not.</returns>
        public bool TryGetByCode(string code, out VehicleBodyStyle vehicleBodyStyle)
		{
            // Same rule as name lookup: case is ignored, the first matching code is returned, and
            // the out value is null when nothing matches.
            vehicleBodyStyle = ValueList.Find(delegate(VehicleBodyStyle selectedVehicleBodyStyle) { return String.Compare(code, selectedVehicleBodyStyle.Code, true) == 0; });
			return (vehicleBodyStyle != null);
		}

		#endregion Public methods
	}
}
