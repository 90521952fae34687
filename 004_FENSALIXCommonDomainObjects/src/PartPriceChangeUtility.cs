/*
 * Translates between EMS transaction code strings and PartPriceChangeItemType in both directions:
 * "1" is Add, "2" is Update and "3" is Delete.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Common.DomainObjects
{
    public static class PartPriceChangeUtility
    {
        #region Public Methods

		public static PartPriceChangeItemType ConvertFromEmsCode(string emsTransactionCode)
		{
            switch (emsTransactionCode)
            {
                case "1":
                    return PartPriceChangeItemType.Add;
                case "3":
                    return PartPriceChangeItemType.Delete;
                case "2":
                    return PartPriceChangeItemType.Update;
                // Any other code, including null, is traced and treated as Update, so this method
                // does not throw. An unrecognised code such as "7" comes back through
                // ConvertToEmsCode as "2".
                default:
                {
                    Tracer.RaiseInfoFormat("Invalid EMS Transaction Code [{0}] detected.  Defaulting to Update.", emsTransactionCode);
                    return PartPriceChangeItemType.Update;
                }
            }
        }

		public static string ConvertToEmsCode(PartPriceChangeItemType partPriceChangeItemType)
		{
            switch (partPriceChangeItemType)
            {
                case PartPriceChangeItemType.Add:
                    return "1";

                case PartPriceChangeItemType.Delete:
                    return "3";

                case PartPriceChangeItemType.Update:
                    return "2";

                // Only values outside the three named members, such as a cast integer, reach this
                // branch, and they raise an exception instead of getting a default.
                default:
                    throw new FENSALIXEnumSwitchException(partPriceChangeItemType);
            }
        }

        #endregion
    }
}
