using System;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a <see cref="RepairLocation"/> representing contact information for a structure or business that provides reapairing physical damage to a motor vehcile
    /// </summary>
    public sealed class RepairLocation : IEquatable<RepairLocation>
    {
        #region public Properties

        /// <summary>
        /// Repair Facility Number.
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Repair Facility Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Address and PhoneNumbers are readonly instances. The populate methods copy values into
        /// them instead of replacing them, so any reference held to them stays valid.
        /// </summary>
        public readonly FENSALIX.Common.DomainObjects.ContactCountyAddress Address = new ContactCountyAddress();

        public readonly FENSALIX.Common.DomainObjects.ContactPhones PhoneNumbers = new ContactPhones();


        /// <summary>
        /// Primary Email Address
        /// </summary>
        public string PrimaryEmail { get; set; }
        /// <summary>
        /// Federal Id Number.
        /// </summary>
        public string FederalIDNumber { get; set; }
        /// <summary>
        /// State Id Number.
        /// </summary>
        public string StateIDNumber { get; set; }
        /// <summary>
        /// Resell Number.
        /// </summary>
        public string ResaleNumber { get; set; }
        /// <summary>
        /// State EPA Number.
        /// </summary>
        public string StateEpaNumber { get; set; }

        /// <summary>
        /// Bar Number.
        /// </summary>
        public string Bar { get; set; }

        #endregion

        #region IEquatable<RepairLocation> Members

        /// <summary>
        /// Initializes a new instance of the <see cref="RepairLocation"/> class.
        /// </summary>
        public RepairLocation() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RepairLocation"/> class.
        /// </summary>
        /// <param name="repairFacility">The repair facility.</param>
        public RepairLocation(RepairFacility repairFacility)
        {
            // Snapshots the facility's contact fields. Later changes to the facility are not
            // reflected here.
            populateFromRepairFacility(repairFacility);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RepairLocation" /> class.
        /// </summary>
        /// <param name="repairFacilityReferenceData">The repair facility reference data.</param>
        public RepairLocation(RepairFacilityReferenceData repairFacilityReferenceData)
        {
            populateFromRepairFacilityReferenceData(repairFacilityReferenceData);
        }

        /// <summary>
        /// Populates the instance from the repair facility.
        /// </summary>
        /// <param name="repairFacility">The repair facility.</param>
        private void populateFromRepairFacility(RepairFacility repairFacility)
        {
            Number = repairFacility.Number;
            Name = repairFacility.Name;
            PrimaryEmail = repairFacility.PrimaryEmail;
            FederalIDNumber = repairFacility.FederalIDNumber;
            StateIDNumber = repairFacility.StateIDNumber;
            ResaleNumber = repairFacility.ResaleNumber;
            // The facility's Epa property maps to StateEpaNumber.
            StateEpaNumber = repairFacility.Epa;
            Bar = repairFacility.Bar;
            
            ContactUtility.CopyAddress(this.Address, repairFacility.Address);
            ContactUtility.CopyPhoneNumbers(this.PhoneNumbers, repairFacility.PhoneNumbers);
        }
        /// <summary>
        /// Populates from repair facility reference data.
        /// </summary>
        /// <param name="repairFacilityReferenceData">The repair facility reference data.</param>
        private void populateFromRepairFacilityReferenceData(RepairFacilityReferenceData repairFacilityReferenceData)
        {
            Number = repairFacilityReferenceData.Number;
            Name = repairFacilityReferenceData.Name;
            PrimaryEmail = repairFacilityReferenceData.PrimaryEmail;
            FederalIDNumber = repairFacilityReferenceData.FederalIDNumber;
            StateIDNumber = repairFacilityReferenceData.StateIDNumber;
            ResaleNumber = repairFacilityReferenceData.ResaleNumber;
            StateEpaNumber = repairFacilityReferenceData.StateEpaNumber;
            Bar = repairFacilityReferenceData.Bar;

            ContactUtility.CopyAddress(this.Address, repairFacilityReferenceData.Address);
            ContactUtility.CopyPhoneNumbers(this.PhoneNumbers, repairFacilityReferenceData.PhoneNumbers);
        }
        /// <summary>
        /// Checks if the instance is equal to another instance.
        /// </summary>
        /// <param name="other">The other repair facility.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(RepairLocation other)
        {
            // Check if null
            if (other == null)
            {
                return false;
            }

            // Phone numbers of different size are not equal
            if (PhoneNumbers.Count != other.PhoneNumbers.Count)
            {
                return false;
            }

            // Phone numbers in different order are not equal
            for (int i = 0; i < other.PhoneNumbers.Count; i++)
            {
                ContactPhone thisPhoneNumber = other.PhoneNumbers[i];
                if (thisPhoneNumber.Equals(this.PhoneNumbers[i]) == false)
                {
                    return false;
                }
            }

            // Return result
            return Number == other.Number &&
                   Name == other.Name && 
                   PrimaryEmail == other.PrimaryEmail &&
                   FederalIDNumber == other.FederalIDNumber && 
                   StateIDNumber == other.StateIDNumber &&
                   ResaleNumber == other.ResaleNumber && 
                   StateEpaNumber == other.StateEpaNumber &&
                   Bar == other.Bar && 
                   this.Address.Equals(other.Address);
        }

        #endregion
    }
}
