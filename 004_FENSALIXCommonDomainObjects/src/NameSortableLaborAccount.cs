/*
 * A copy of a labor account that sorts by name alone. The constructor copies only the name,
 * sequence, active flag, ID and labor type, so other account settings keep their defaults. Because
 * the class lists IComparable again, calls through that interface reach this CompareTo instead of
 * Account's.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class NameSortableLaborAccount : LaborAccount, System.IComparable
    {
        public NameSortableLaborAccount(LaborAccount laborAccount)
        {
            if (laborAccount != null)
            {
                Name = laborAccount.Name;
                Sequence = laborAccount.Sequence;
                IsActive = laborAccount.IsActive;
                ID = laborAccount.ID;
                LaborType = laborAccount.LaborType;
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            NameSortableLaborAccount laborAccount = obj as NameSortableLaborAccount;
            if (laborAccount == null)
            {
                return 1;
            }
            // Equal hash codes count as the same account and return 0 before any names are
            // compared.
            if (GetHashCode() == obj.GetHashCode())
            {
                return 0;
            }
            // With a null name, this account sorts before a named one, but it returns 1 when both
            // names are null.
            if (Name == null)
            {
                if (laborAccount.Name == null)
                {
                    return 1;
                }
                return -1;
            }
            return Name.CompareTo(laborAccount.Name);
        }

        #endregion

    }
}
