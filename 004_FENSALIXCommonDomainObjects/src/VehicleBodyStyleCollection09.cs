using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleBodyStyle09s representing all the body styles.
	/// </summary>
	[XmlSchemaVersion(1.3d)]
	[Obsolete]
	public class VehicleBodyStyleCollection09 : ReferenceDataEntryDictWrapper<string, VehicleBodyStyle09>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleBodyStyleCollection09()
		{
		}

        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleBodyStyleCollection09(ICollection<VehicleBodyStyle09> list, DateTime modifiedDateTime)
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
        public bool TryGetByName(string name, out VehicleBodyStyle09 vehicleBodyStyle)
        {
            // Case-insensitive linear scan over the list; the first matching name wins, and null
            // is returned when none match.
            vehicleBodyStyle = ValueList.Find(delegate(VehicleBodyStyle09 selectedVehicleBodyStyle) { return String.Compare(name, selectedVehicleBodyStyle.Name, true) == 0; });
            return (vehicleBodyStyle != null);
        }

		/// <summary>
		/// Gets a FENSALIX Vehicle Body Style observation value by FENSALIX Vehicle Body Style code.
		/// </summary>
		/// <param name="code">The code of the observation to fetch.</param>
        /// <param name="vehicleBodyStyle">The vehicle body style to be retrieved.</param>
		/// <returns>Returns whether the vehicle body style was actually found or not.</returns>
        public bool TryGetByCode(string code, out VehicleBodyStyle09 vehicleBodyStyle)
		{
            // Code match ignores case; returns the earliest matching entry or null.
            vehicleBodyStyle = ValueList.Find(delegate(VehicleBodyStyle09 selectedVehicleBodyStyle) { return String.Compare(code, selectedVehicleBodyStyle.Code, true) == 0; });
			return (vehicleBodyStyle != null);
		}

		#endregion Public methods
	}
}
