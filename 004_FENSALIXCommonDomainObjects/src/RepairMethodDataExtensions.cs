using System.Linq;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    public static class RepairMethodDataExtensions
    {
        /// <summary>
        /// DTC content shows only when the motor item type is null, Group or NotSpecified; Part and SubGroup
        /// hide it, and a null object or null motor data returns false.
        /// </summary>
        public static bool CanShowDtc(this RepairMethodData repairMethodData)
        {
            if (repairMethodData == null || repairMethodData.AssociatedMotorData == null)
                return false;

            if (repairMethodData.AssociatedMotorData.MotorItemType == null)
                return true;

            else if (repairMethodData.AssociatedMotorData.MotorItemType == MotorDataItemType.Group || repairMethodData.AssociatedMotorData.MotorItemType == MotorDataItemType.NotSpecified)
                return true;

            return false;
        }
    }
}
