/*
 * Treats the first element of a plain list of phones as the primary phone.
 */
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A collection of <see cref="ContactPhone"/>
    /// </summary>
    public sealed class ContactPhones : List<ContactPhone>
    {
        public string PrimaryPhoneDisplay
        {
            get 
            { 
                // An empty list gives an empty string rather than null.
                if (this.Count > 0)
                    return this[0].ToFullNumber();

                return string.Empty;
            }
        }

        public ContactPhone PrimaryPhone
        {
            get
            {
                // Unlike PrimaryPhoneDisplay, an empty list gives null here.
                if (this.Count > 0)
                    return this[0];

                return null;
            }
        }
    }
}
