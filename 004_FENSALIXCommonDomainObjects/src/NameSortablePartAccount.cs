/*
 * Copies a part account's name, sequence, active flag, ID and part type into an object whose
 * IComparable comparison uses only the name. That comparison is reached through interface
 * re-implementation rather than through Account's case-insensitive override.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class NameSortablePartAccount : PartAccount, IComparable
    {
        public NameSortablePartAccount(PartAccount partAccount)
        {
            if (partAccount != null)
            {
                Name = partAccount.Name;
                Sequence = partAccount.Sequence;
                IsActive = partAccount.IsActive;
                ID = partAccount.ID;
                PartType = partAccount.PartType;
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            NameSortablePartAccount partAccount = obj as NameSortablePartAccount;
            // A null name sorts first, and two null names compare as 0.
            if (Name == null)
            {
                return (partAccount != null && partAccount.Name == null) ? 0 : -1;
            }
            if (partAccount == null)
            {
                return 1;
            }
            if (partAccount.Name == null)
            {
                return 1;
            }
            // This comparison is culture-sensitive and case-sensitive, unlike Account.CompareTo.
            return Name.CompareTo(partAccount.Name);
        }

        #endregion IComparable Members
    }
}
