/*
 * Looks up the ADP opcode, opcode description, dispatch code and labor type for a repair-order
 * line from the dealer's ADP settings. The overloads that take a line read the account type and ID
 * from the line's Account and pass them to the overloads that take (AccountType, int). Each of
 * those uses the first account-type entry whose type matches and reads its default. It then
 * searches that entry's account items for a matching account ID, and a non-null item value
 * overrides the default. Labor type also depends on who pays for the repair order, which is
 * reduced to internal, warranty or customer pay.
 */
namespace FENSALIX.Common.DomainObjects.AdpDms
{
    public static class AdpDealerSettingsExtension
    {
        public static string GetOpCode(this AdpDealerSettings adpSettings, RepairOrderItemBase roLine)
        {
            // A missing line or account gives null instead of a lookup, so callers can pass lines
            // that have no account.
            if (roLine == null || roLine.Account == null)
            {
                return null;
            } // if

            return GetOpCode(adpSettings, roLine.Account.AccountType, roLine.Account.ID.Value);
        } // GetOpCode()

        public static string GetOpCodeDesc(this AdpDealerSettings adpSettings, RepairOrderItemBase roLine)
        {
            if (roLine == null || roLine.Account == null)
            {
                return null;
            } // if

            return GetOpCodeDesc(adpSettings, roLine.Account.AccountType, roLine.Account.ID.Value);
        } // GetOpCodeDesc()

        public static string GetOpCode(this AdpDealerSettings adpSettings, AccountType accountType, int lineAccountID)
        {
            // Missing or empty settings give null, the same result as an account type with no
            // configured default.
            if (adpSettings == null || adpSettings.AdpDealerAccountTypes == null || adpSettings.AdpDealerAccountTypes.Count == 0)
            {
                return null;
            } // if

            string defaultOpcode = null;
            string opcode = null;
            // Only the first entry with a matching type is read; the outer break stops the loop
            // after it even if no item matched, so later entries of the same type are never
            // consulted.
            foreach (AdpDealerAccountTypeData accountType_ in adpSettings.AdpDealerAccountTypes)
            {
                if (accountType_.AccountType == accountType)
                {
                    defaultOpcode = accountType_.DefaultOpcode;
                    // An account ID of 0 skips the item search, so the type's default opcode is
                    // returned.
                    if (lineAccountID != 0 && accountType_.AccountItems != null && accountType_.AccountItems.Count > 0)
                    {
                        foreach (AdpDealerAccountItem accountItem in accountType_.AccountItems)
                        {
                            if (accountItem.AccountID == lineAccountID)
                            {
                                opcode = accountItem.Opcode;
                                break;
                            } // if
                        } // foreach
                    } // if

                    break;
                } // if
            } // foreach

            // Only a null item opcode falls back to the default; an empty string on the item is
            // returned as is. For example, with default "A", an item opcode of null gives "A" and
            // an item opcode of "" gives "".
            return opcode ?? defaultOpcode;
        } // GetOpCode()

        /// <summary>
        /// Unlike the opcode and dispatch lookups, this has no type-level default: it returns the
        /// matching item's AccountName, or null when the type, the ID or the item is missing.
        /// </summary>
        public static string GetOpCodeDesc(this AdpDealerSettings adpSettings, AccountType accountType, int lineAccountID)
        {
            if (adpSettings == null || adpSettings.AdpDealerAccountTypes == null || adpSettings.AdpDealerAccountTypes.Count == 0)
            {
                return null;
            } // if

            string description = null;
            foreach (AdpDealerAccountTypeData accountType_ in adpSettings.AdpDealerAccountTypes)
            {
                if (accountType_.AccountType == accountType)
                {
                    if (lineAccountID != 0 && accountType_.AccountItems != null && accountType_.AccountItems.Count > 0)
                    {
                        foreach (AdpDealerAccountItem accountItem in accountType_.AccountItems)
                        {
                            if (accountItem.AccountID == lineAccountID)
                            {
                                description = accountItem.AccountName;
                                break;
                            } // if
                        } // foreach
                    } // if

                    break;
                } // if
            } // foreach

            return description;
        } // GetOpCodeDesc()

        public static string GetDispatchCode(this AdpDealerSettings adpSettings, RepairOrderItemBase roLine)
        {
            if (roLine == null || roLine.Account == null)
            {
                return null;
            } // if

            return GetDispatchCode(adpSettings, roLine.Account.AccountType, roLine.Account.ID.Value);
        } // GetDispatchCode()

        public static string GetDispatchCode(this AdpDealerSettings adpSettings, AccountType accountType, int lineAccountID)
        {
            if (adpSettings == null || adpSettings.AdpDealerAccountTypes == null || adpSettings.AdpDealerAccountTypes.Count == 0)
            {
                return null;
            } // if

            // Uses the same lookup order as GetOpCode, but reads DefaultDispatchCode and the
            // item's DispatchCode.
            string defaultDispatchCode = null;
            string dispatchCode = null;
            foreach (AdpDealerAccountTypeData accountType_ in adpSettings.AdpDealerAccountTypes)
            {
                if (accountType_.AccountType == accountType)
                {
                    defaultDispatchCode = accountType_.DefaultDispatchCode;
                    if (lineAccountID != 0 && accountType_.AccountItems != null && accountType_.AccountItems.Count > 0)
                    {
                        foreach (AdpDealerAccountItem accountItem in accountType_.AccountItems)
                        {
                            if (accountItem.AccountID == lineAccountID)
                            {
                                dispatchCode = accountItem.DispatchCode;
                                break;
                            } // if
                        } // foreach
                    } // if

                    break;
                } // if
            } // foreach

            return dispatchCode ?? defaultDispatchCode;
        } // GetDispatchCode()

        /// <summary>
        /// The payer type comes from the repair order, so every line of the same order resolves
        /// against the same pay column.
        /// </summary>
        public static string GetLaborType(this AdpDealerSettings adpSettings, RepairOrder fensalixRo, RepairOrderItemBase roLine)
        {
            var roPayerType = GetRoPayerType(fensalixRo);
            return GetLaborType(adpSettings, roPayerType, roLine);
        } // GetLaborType()

        public static string GetLaborType(this AdpDealerSettings adpSettings, RepairOrderPayerType roPayerType, RepairOrderItemBase roLine)
        {
            if (roLine == null || roLine.Account == null)
            {
                return null;
            } // if

            return GetLaborType(adpSettings, roPayerType, roLine.Account.AccountType, roLine.Account.ID.Value);
        } // GetLaborType()

        public static string GetLaborType(this AdpDealerSettings adpSettings, RepairOrder fensalixRo, AccountType accountType, int lineAccountID)
        {
            var roPayerType = GetRoPayerType(fensalixRo);
            return GetLaborType(adpSettings, roPayerType, accountType, lineAccountID);
        } // GetLaborType()

        public static string GetLaborType(this AdpDealerSettings adpSettings, RepairOrderPayerType roPayerType, AccountType accountType, int lineAccountID)
        {
            if (adpSettings == null || adpSettings.AdpDealerAccountTypes == null || adpSettings.AdpDealerAccountTypes.Count == 0)
            {
                return null;
            } // if

            // The pay type is worked out once, before the search, and only chooses which
            // labor-type field of a matching item is read.
            var payType = _getPayType(roPayerType);
            
            string defaultLaborType = null;
            string laborType = null;
            foreach (AdpDealerAccountTypeData accountType_ in adpSettings.AdpDealerAccountTypes)
            {
                if (accountType_.AccountType == accountType)
                {
                    defaultLaborType = accountType_.DefaultLaborType;
                    if (lineAccountID != 0 && accountType_.AccountItems != null && accountType_.AccountItems.Count > 0)
                    {
                        foreach (AdpDealerAccountItem accountItem in accountType_.AccountItems)
                        {
                            if (accountItem.AccountID == lineAccountID)
                            {
                                // This switch chooses which labor type applies to the matched
                                // item. Any pay type other than Internal or Warranty falls to the
                                // customer labor type.
                                switch (payType)
                                {
                                    case AdpPayType.Internal:
                                        laborType = accountItem.InternalLaborType;
                                        break;
                                    case AdpPayType.Warranty:
                                        laborType = accountItem.WarrantyLaborType;
                                        break;
                                    default:
                                        laborType = accountItem.CustomerLaborType;
                                        break;
                                } // switch

                                break;
                            } // if
                        } // foreach
                    } // if

                    break;
                } // if
            } // foreach

            // The fallback default is a single value for the account type, not one per pay type.
            // For example, if the payer is Warranty and the matching item's WarrantyLaborType is
            // null, DefaultLaborType is returned even when the item has a CustomerLaborType set.
            return laborType ?? defaultLaborType;
        } // GetLaborType()

        /// <summary>
        /// The order must not be null, because its properties are read without a check. The result
        /// is SelfPay unless the order is internal-or-warranty and has both an insurance record and
        /// a payer. In that case the payer is cast directly to RepairOrderPayerType, so the two
        /// enums must share underlying values.
        /// </summary>
        public static RepairOrderPayerType GetRoPayerType(RepairOrder fensalixRo)
        {
            RepairOrderPayerType roPayerType = RepairOrderPayerType.SelfPay;

            if (fensalixRo.IsInternalOrWarranty && fensalixRo.Insurance != null
                && fensalixRo.Insurance.Payer != null)
            {
                roPayerType = (RepairOrderPayerType)fensalixRo.Insurance.Payer;
            } // if

            return roPayerType;
        } // GetRoPayerType()

        /// <summary>
        /// Groups repair-order payer types into the three labor-type fields that an account item
        /// carries.
        /// </summary>
        private enum AdpPayType
        {
            Customer,
            Internal,
            Warranty
        } // enum AdpPayType

        /// <summary>
        /// Internal maps to Internal and Warranty maps to Warranty. Every other payer type,
        /// including SelfPay, maps to Customer.
        /// </summary>
        private static AdpPayType _getPayType(RepairOrderPayerType roPayerType)
        {
            switch (roPayerType)
            {
                case RepairOrderPayerType.Internal:
                    return AdpPayType.Internal;
                case RepairOrderPayerType.Warranty:
                    return AdpPayType.Warranty;
            } // switch

            return AdpPayType.Customer;
        } // _getPayType()
    } // static class AdpDealerSettingsExtension
} // namespace
