/*
 * Accounts is a list of mixed account types, with lookups by ID and by the type-specific enum each
 * subclass carries. Each lookup scans with List.Find and returns the first match. The type lookups
 * skip accounts of other subclasses and pass the result to Asserter.AssertIsNotNull before
 * casting, so a missing match goes through the asserter rather than coming back as null.
 */
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class Accounts : List<Account>
    {
        public Account FindByID(int accountID)
        {
            // Unlike the type lookups, this returns null when nothing matches, as List.Find does.
            return Find(delegate(Account selectedAccount)
            {
                // The HasValue test keeps an account with no ID from matching an accountID of 0,
                // which GetValueOrDefault alone would allow.
                return selectedAccount.ID.GetValueOrDefault() == accountID &&
                       selectedAccount.ID.HasValue;
            }
            );
        }

        public PartAccount FindByPartType(PartType partType)
        {
            Account account = Find(delegate(Account selectedAccount)
            {
                // The as cast makes non-part accounts fail the test. An unset PartType never
                // matches, even when partType is the enum's default value.
                PartAccount partAccount = selectedAccount as PartAccount;
                if (partAccount != null)
                {
                    return partAccount.PartType.GetValueOrDefault() == partType &&
                           partAccount.PartType.HasValue;
                }
                return false;
            }
            );

            Asserter.AssertIsNotNull("PartAccount", account);
            return (PartAccount) account;
        }

        public LaborAccount FindByLaborType(LaborType laborType)
        {
            Account account = Find(delegate(Account selectedAccount)
            {
                LaborAccount laborAccount = selectedAccount as LaborAccount;
                if (laborAccount != null)
                {
                    return laborAccount.LaborType.GetValueOrDefault() == laborType &&
                           laborAccount.LaborType.HasValue;
                }
                return false;
            }
            );

            Asserter.AssertIsNotNull("LaborAccount", account);
            return (LaborAccount)account;
        }

        public MiscAccount FindByMaterialType(MaterialType materialType)
        {
            Account account = Find(delegate(Account selectedAccount)
            {
                MiscAccount miscAccount = selectedAccount as MiscAccount;
                if (miscAccount != null)
                {
                    // Both this lookup and the additional-cost lookup search MiscAccount
                    // instances, each matching only its own nullable field.
                    return miscAccount.MaterialType.GetValueOrDefault() == materialType && miscAccount.MaterialType.HasValue;
                }
                return false;
            }
            );

            Asserter.AssertIsNotNull("MiscAccount", account);
            return (MiscAccount)account;
        }

        public MiscAccount FindByAdditionalCostType(AdditionalCostType additionalCostType)
        {
            Account account = Find(delegate(Account selectedAccount)
            {
                MiscAccount miscAccount = selectedAccount as MiscAccount;
                if (miscAccount != null)
                {
                    return miscAccount.AdditionalCostType.GetValueOrDefault() == additionalCostType && miscAccount.AdditionalCostType.HasValue;
                }
                return false;
            }
            );

            Asserter.AssertIsNotNull("MiscAccount", account);
            return (MiscAccount)account;
        }
    }
}
