/*
 * Maps a note category to its display label. A category counts as a communication when its integer
 * value falls in the communication range or its enum description equals the customer message text.
 * Any communication collapses into one shared label, and every other category keeps its own
 * description. Both label methods use the same test through IsCommunication and differ only in the
 * replacement text, with the shorter text used for report parameters.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public static class NoteCategoryTypeUtility
    {
        private static readonly string CustomerMessage = "Customer Message";

        // FENSALIX One only currently supports the FENSALIX specific Customer Communication type
        private static readonly string CustomerCommunication = "Customer Communication";

        private static readonly string CustomerCommunicationForReportParam = "Cust. Comm.";

        // This is weird, but done on purpose because the enum descriptions don't follow their naming (so that any name change doesn't break external systems).
        private const int CommunicationCategoryTypeRangeStart = 20;

        /// <summary>
        /// Inclusive upper bound: with the start at 20, values 20 through 79 count as
        /// communication, so 19 and 80 do not.
        /// </summary>
        private const int CommunicationCategoryTypeRangeEnd = 79;

        public static bool IsCommunication(NoteCategoryType categoryType)
        {
            var categoryTypeValue = (int)categoryType;
            return categoryTypeValue >= CommunicationCategoryTypeRangeStart && categoryTypeValue <= CommunicationCategoryTypeRangeEnd;
        }

        public static string GetCategoryLabel(NoteCategoryType categoryType)
        {
            string categoryReferenceDescription;
            var originalDescription = EnumUtility.GetDescription(categoryType);

            // Either test alone is enough, so a category outside 20 to 79 whose description
            // matches the customer message text still gets the communication label.
            if (originalDescription == CustomerMessage || IsCommunication(categoryType))
            {
                categoryReferenceDescription = CustomerCommunication;
            }
            else
            {
                categoryReferenceDescription = originalDescription;
            }
            return categoryReferenceDescription;
        }

        public static string GetCategoryLabelForReportParam(NoteCategoryType categoryType)
        {
            string categoryReferenceDescription;
            var originalDescription = EnumUtility.GetDescription(categoryType);

            if (originalDescription == CustomerMessage || IsCommunication(categoryType))
            {
                categoryReferenceDescription = CustomerCommunicationForReportParam;
            }
            else
            {
                categoryReferenceDescription = originalDescription;
            }
            return categoryReferenceDescription;
        }
    }
}
