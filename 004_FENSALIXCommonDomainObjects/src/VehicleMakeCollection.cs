using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Collection of VehicleMakes pairs representing all the makes.
	/// </summary>
    [XmlSchemaVersion(1.3d)]
    public class VehicleMakeCollection : ReferenceDataEntryDictWrapper<string, VehicleMake>
	{
		#region Constructors and destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VehicleMakeCollection()
		{
		}

        /// <summary>
        /// Builds the collection from a list plus the reference data's modification time.
        /// </summary>
        public VehicleMakeCollection(ICollection<VehicleMake> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

		#endregion Constructors and destructor
		#region Public methods

        /// <summary>
        /// Gets a FENSALIX Vehicle Make observation value by FENSALIX Vehicle Make code.
        /// </summary>
        /// <param name="code">The code of the FENSALIX Vehicle Make to fetch.</param>
        /// <param name="vehicleMake">The vehicle make that was found.</param>
        /// <returns>Returns whether the vehicle make was actually found or not.</returns>
        public bool TryGetByCode(string code, out VehicleMake vehicleMake)
        {
            // Case-insensitive linear scan; the first make whose code matches is returned,
            // otherwise null.
            vehicleMake = ValueList.Find(delegate(VehicleMake v) { return String.Compare(code, v.Code, true) == 0; });
            return (vehicleMake != null);
        }

        /// <summary>
        /// Gets a FENSALIX Vehicle Make observation value by FENSALIX Vehicle Make name.
        /// </summary>
        /// <param name="makeName">The name of the FENSALIX Vehicle Make to fetch.</param>
        /// <param name="vehicleMake">The vehicle make that was found.</param>
        /// <returns>Returns whether the vehicle make was actually found or not.</returns>
        public bool TryGetByName(string makeName, out VehicleMake vehicleMake)
        {
            // Name comparison ignores case, so "ford" finds "Ford"; the first match wins.
            vehicleMake = ValueList.Find(delegate(VehicleMake v) { return String.Compare(makeName, v.Name, true) == 0; });
            return (vehicleMake != null);
        }

		#endregion Public methods
	}
}
