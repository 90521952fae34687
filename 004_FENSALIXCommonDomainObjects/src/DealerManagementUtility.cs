/*
 * Finds a contact's customer ID in a given dealer management system, either from a single contact
 * or from the vehicle owner among a list of contacts.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.Common.DomainObjects
{
    public static class DealerManagementUtility
    {
        /// <summary>
        /// Returns null for a null list. Only the first VehicleOwner contact is checked, so if it
        /// has no matching entry the result is null even when a later owner would match.
        /// </summary>
        public static string GetDmsCustomerID(DealerManagementType dlrMgmtTypeID, List<Contact> contacts)
        {
            if (contacts == null)
            {
                return null;
            }

            foreach (Contact contact in contacts)
            {
                if (contact.Type == ContactType.VehicleOwner)
                {
                    return GetDmsCustomerID(dlrMgmtTypeID, contact);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the DmsCustomerID of the first entry whose type matches. A null contact, a null
        /// customer list or no match all give null.
        /// </summary>
        public static string GetDmsCustomerID(DealerManagementType dlrMgmtTypeID, Contact contact)
        {
            if (contact == null || contact.DealerManagementCustomers == null)
            {
                return null;
            }

            foreach (DealerManagementCustomer dmCustomer in contact.DealerManagementCustomers)
            {
                if (dmCustomer.DealerManagementType == dlrMgmtTypeID)
                {
                    return dmCustomer.DmsCustomerID;
                }
            }

            return null;
        }
    }
}
