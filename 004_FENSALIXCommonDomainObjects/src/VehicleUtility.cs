using System.Text;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Vehicle Utility Class
    /// </summary>
    public static class VehicleUtility
    {
        public static string GetDescription(Vehicle vehicle)
        {
            if (vehicle == null) return string.Empty;
            return GetDescription(vehicle.Year, vehicle.MakeName, vehicle.ModelName);
        }

        public static string GetDescription(VehicleSimple vehicle)
        {
            if (vehicle == null) return string.Empty;
            return GetDescription(vehicle.Year, vehicle.Make, vehicle.Model);
        }

        /// <summary>
        /// Joins the parts with single spaces and skips null or empty ones. It returns null when
        /// all are missing. For example, (2015, " Ford ", "F150") gives "2015 Ford F150".
        /// </summary>
        public static string GetDescription(int? vehicleYear, string vehicleMake, string vehicleModel)
        {
            var returnVal = default(string);
            if (vehicleYear != null) returnVal = vehicleYear.Value.ToString();
            if (!string.IsNullOrEmpty(vehicleMake)) returnVal = appendString(returnVal, vehicleMake.Trim());
            if (!string.IsNullOrEmpty(vehicleModel)) returnVal = appendString(returnVal, vehicleModel.Trim());
            return returnVal;
        }

        /// <summary>
        /// Only make is trimmed here, so model, body style and engine keep any surrounding spaces
        /// they have.
        /// </summary>
        public static string GetDescription(int? vehicleYear, string vehicleMake, string vehicleModel,
            string vehicleBodyStyle, string vehicleEngine)
        {
            var returnVal = default(string);
            if (vehicleYear != null) returnVal = vehicleYear.Value.ToString();
            if (!string.IsNullOrEmpty(vehicleMake)) returnVal = appendString(returnVal, vehicleMake.Trim());
            if (!string.IsNullOrEmpty(vehicleModel)) returnVal = appendString(returnVal, vehicleModel);
            if (!string.IsNullOrEmpty(vehicleBodyStyle)) returnVal = appendString(returnVal, vehicleBodyStyle);
            if (!string.IsNullOrEmpty(vehicleEngine)) returnVal = appendString(returnVal, vehicleEngine);
            return returnVal;
        }

        private static string appendString(string originalString, string stringToAppend)
        {
            if (!string.IsNullOrEmpty(originalString)) return $"{originalString} {stringToAppend}";
            return stringToAppend;
        }

        /// <summary>
        /// Returns the Vehicle Origin based on the Generic's Motor Chapter ID.
        /// </summary>
        /// <param name="chapterId">Motor Chapter ID</param>
        /// <returns>An enum representing the Vehicle Origin</returns>
        public static VehicleOrigin GetOrigin(string chapterId)
        {
            // Only the first character decides the origin; case is ignored. Empty input yields
            // None.
            var returnVal = VehicleOrigin.None;
            if (string.IsNullOrEmpty(chapterId)) return returnVal;
            chapterId = chapterId.ToUpper();

            switch (chapterId[0])
            {
                case 'D':
                    returnVal = VehicleOrigin.Domestic;
                    break;
                case 'A':
                case 'E':
                case 'I':
                    returnVal = VehicleOrigin.Import;
                    break;
                case '#':
                    returnVal = VehicleOrigin.Generic;
                    break;
                default:
                    returnVal = VehicleOrigin.None;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// Gets a substring based off the vin passed in. The first 3 characters, the 11th character and the
        /// last 6 characters make up the subtring To handle errors cases "NULL" is returned if the vin is
        /// null or empty or sets the value to "UNK" if the vin is not null or empty but the length is
        /// not 17.
        /// </summary>
        /// <param name="vin">the vin to get the subsrting of</param>
        /// <returns>the subsrting that represents the vin passed in.</returns>
        public static string GetUniqueVinSubstring(string vin)
        {
            // Builds a 10-character key from a 17-character VIN: characters 1-3, character 11 and
            // the last six. For example, "ABC12345678901234" gives "ABC8901234".
            if (string.IsNullOrEmpty(vin)) return "NULL";
            // A VIN of any other length gets the fixed key "UNK" rather than a partial substring.
            if (vin.Length != 17) return "UNK";
            var sb = new StringBuilder(10);
            sb.Append(vin.Substring(0, 3));
            sb.Append(vin.Substring(10, 1));
            sb.Append(vin.Substring(11, 6));

            return sb.ToString();
        }
    }
}
