/*
 * Recognises carriers by code using case-insensitive comparisons. Some of the checks also require
 * a particular assignment type or workfile origin.
 */
using System.Security.AccessControl;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public static class InsuranceUtility
    {
        /// <summary>
        /// The codes that carrier codes are compared against. Matching ignores case, so "sf" counts
        /// as State Farm.
        /// </summary>
        public static class CarrierCode
        {
            public const string StateFarm = "SF";
            public const string Nationwide = "NA";
            public const string Mapfre = "AW";
            public const string Geico = "GE";
            public const string Allstate = "AL";
            public const string Esurance = "0W";
            public const string Encompass = "CN";
        }

        public static bool IsMapfre(string carrierCode)
        {
            // string.Compare with ignoreCase set to true returns 0 only for equal text. A null
            // carrierCode sorts before any string, so the result is false rather than an
            // exception.
            return 0 == string.Compare(CarrierCode.Mapfre, carrierCode, true);
        }

        public static bool IsNationwide(string carrierCode)
        {
            return 0 == string.Compare(CarrierCode.Nationwide, carrierCode, true);
        }

        /// <summary>
        /// True only for External assignments whose carrier code is SF in any case; IsStateFarm
        /// checks the code alone.
        /// </summary>
        public static bool IsStateFarmAssignment(AssignmentType assignmentType, string carrierCode)
        {
            return ((assignmentType == AssignmentType.External) && (0 == string.Compare(CarrierCode.StateFarm, carrierCode, true)));
        }

        public static bool IsStateFarm(string carrierCode)
        {
            return (0 == string.Compare(CarrierCode.StateFarm, carrierCode, true));
        }

        public static bool IsGeico(string carrierCode)
        {
            return 0 == string.Compare(CarrierCode.Geico, carrierCode, true);
        }

        public static bool IsAllstate(AssignmentType assignmentType, WorkfileOrigin workfileOrigin, string carrierCode)
        {
            // All three conditions must hold. For example, Internal with External origin and "al"
            // gives true, while an External assignment with AL gives false.
            return ((assignmentType == AssignmentType.Internal) && (workfileOrigin == WorkfileOrigin.External) && (0 == string.Compare(CarrierCode.Allstate, carrierCode, true)));
        }
    }

    
}
