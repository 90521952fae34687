/*
 * Fills gaps in an ADP vehicle proxy from a FENSALIX Vehicle and normalises its model
 * abbreviation. PopulateIncompleteOnly copies a field only where the ADP value is empty or zero,
 * so values already on the proxy win; FixModelAbbrev rewrites modelAbrev in place through
 * GetFixedModelAbbrev.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsVehicleSavePIP;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.AdpDms.Converters
{
    /// <summary>
    /// Set of methods to convert back and forth between ADP and FENSALIX Vehicle Objects
    /// </summary>
    public class VehicleConverter
    {
        /// <summary>
        /// Needs non-null adp and fensalixVehicle, since adp is dereferenced before any check.
        /// Whitespace-only strings count as set, because only null or empty triggers a copy.
        /// </summary>
        public static void PopulateIncompleteOnly(ref vehicle adp, Vehicle fensalixVehicle, string makeCodeOverride)
        {
            // make sure we have something to work with 
            if (adp.vehicle1 == null)
            {
                // Creating the inner record lets every later step assign into it without a null
                // check.
                adp.vehicle1 = new inventoryVehicle();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.VIN))
            {
                adp.vehicle1.VIN = fensalixVehicle.Vin.SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.exteriorColor) && !string.IsNullOrEmpty(fensalixVehicle.ExteriorColor))
            {
                // Colour is the only copied text that is upper-cased, and it is skipped when the
                // source is null or empty.
                adp.vehicle1.exteriorColor = fensalixVehicle.ExteriorColor.ToUpper().SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.engineNumber))
            {
                adp.vehicle1.engineNumber = fensalixVehicle.EngineName.SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.licensePlateNo))
            {
                adp.vehicle1.licensePlateNo = fensalixVehicle.LicensePlate.SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.make))
            {
                // Only a null override falls back to MakeCode; an empty override is written as is.
                adp.vehicle1.make = makeCodeOverride ?? fensalixVehicle.MakeCode.SafeTrim();
            }

            // Zero counts as unset. Setting the Specified flag makes the XML serializer emit the
            // value; for example, a null MileageIn gives odometerStatus 1.
            if (adp.vehicle1.odometerStatus == 0)
            {
                adp.vehicle1.odometerStatus = fensalixVehicle.MileageIn ?? 1;
                adp.vehicle1.odometerStatusSpecified = true;
            }

            if (adp.vehicle1.deliveryMileage == 0)
            {
                adp.vehicle1.deliveryMileage = fensalixVehicle.MileageOut ?? 2;
                adp.vehicle1.deliveryMileageSpecified = true;
            }

            if (string.IsNullOrEmpty(adp.vehicle1.model))
            {
                adp.vehicle1.model = fensalixVehicle.ModelName.SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.modelNo))
            {
                adp.vehicle1.modelNo = fensalixVehicle.ModelNumber.SafeTrim();
            }

            if (string.IsNullOrEmpty(adp.vehicle1.modelYear))
            {
                // A missing Year leaves modelYear empty.
                if (fensalixVehicle.Year != null) adp.vehicle1.modelYear = fensalixVehicle.Year.Value.ToString();
            }
        }

        public static void FixModelAbbrev(ref vehicle adp)
        {
            if (adp == null || adp.vehicle1 == null)
            {
                return;
            }
            adp.vehicle1.modelAbrev = GetFixedModelAbbrev(adp.vehicle1.modelAbrev);
        }

        public static string GetFixedModelAbbrev(string adpModel)
        {
            // Null or longer than 12 characters yields an empty string, so a 13-character code
            // comes back as "".
            if (adpModel == null || adpModel.Length > 12)
            {
                return "";
            }

            switch (adpModel)
            {
                // For example, "RAM15" becomes "RAM150"; unlisted codes of 12 characters or fewer
                // pass through unchanged.
                case "RAM15":
                    return "RAM150";
                case "RAM25":
                    return "RAM250";
                case "RAM35":
                    return "RAM350";
                case "OMEGBöGEEGA BZGUO@IM":
                    return "";
                default:
                    return adpModel;
            }
        }
    }
}
