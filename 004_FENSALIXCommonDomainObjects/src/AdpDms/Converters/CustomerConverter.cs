/*
 * Maps customer records between the dealer-management system's proxy types and the application's
 * Customer and Contact objects, in both directions. Inbound, a flat vehicle-search record is first
 * reshaped into a customerParty. That party then goes through the same customerParty-to-Customer
 * mapping used for save results. Outbound, the vehicle-owner contact of a repair order becomes a
 * customerParty whose names, address, phones, faxes and email are uppercased, trimmed and stripped
 * of disallowed characters. The outbound phone and fax arrays have fixed shapes: four phones in
 * home, work, cell, pager order, and two faxes, home then work, with blanks in missing slots.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerVehicleSearchExtractPIP;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP;
using System.Text.RegularExpressions;

namespace FENSALIX.Common.DomainObjects.AdpDms.Converters
{
    public static class CustomerConverter
    {
        /// <summary>
        /// Two-step inbound path: the record becomes a customerParty, then the shared customerParty
        /// mapping builds the Customer that is returned as a Contact. Any failure in either step
        /// comes back wrapped in a FENSALIXException, with the original exception as the inner one.
        /// </summary>
        public static Contact Convert(W2kCustomerVehicleIDRecord custveh)
        {
            try
            {
                var custVehicleSearchResult = convertBetweenAdpPIPs(custveh);
                return Convert(custVehicleSearchResult);
            }
            catch (Exception ex)
            {
                throw new FENSALIXException("Error in CustomerConverter", ex);
            }
        }

        /// <summary>
        /// Reshapes a flat search record into the same customerParty shape the save service uses,
        /// so convertFromAdpCustomer can treat both sources alike. EmailAddress, EmailDesc,
        /// PhoneNumber and PhoneDesc must be non-null, and PhoneDesc needs an entry for every index
        /// of PhoneNumber.
        /// </summary>
        private static customerParty convertBetweenAdpPIPs(W2kCustomerVehicleIDRecord custveh)
        {
            customerParty cp = new customerParty();

            // Address
            cp.address = new addressBase();
            // Both address lines are always put in the array, even when Address2 is empty, so the
            // inbound mapping finds two entries.
            cp.address.addressLine = new string[] { custveh.Address, custveh.Address2 };
            cp.address.city = custveh.City;
            cp.address.country = custveh.Country;
            cp.address.county = custveh.County;
            cp.address.postalCode = custveh.Zip;
            cp.address.stateOrProvince = custveh.State;           

            // Customer Number
            cp.id = new partyId();
            // The "4*" prefix gives the ID the type*number form that convertFromAdpPartyId parses
            // back. CustNo "12345" becomes "4*12345", which yields customer number "12345" and
            // control type 4, AR.
            cp.id.value = "4*" + custveh.CustNo;

            // Name
            cp.name1 = new customerPartyName();
            cp.name1.fullName = custveh.Name1;
            // A name without a comma is treated as a business and copied into companyName. A
            // comma-bearing name such as "LAST,FIRST" leaves nameType unset, and it is split into
            // first and last names later only if nameType reads as Person.
            if (!custveh.Name1.Contains(","))
            {
                cp.name1.companyName = custveh.Name1;
                cp.name1.nameType = nameType.Business;
                cp.name1.nameTypeSpecified = true;
            }

            // Contact Information
            cp.contactInfo = new contactInfo();
            
            // Email Addresses
            List<email> emailList = new List<email>();
            // Emails pair with EmailDesc by position. When EmailDesc is shorter, the extra emails
            // keep their default desc settings.
            for (int i = 0; i < custveh.EmailAddress.Length; i++)
            {
                email em = new email();
                em.value = custveh.EmailAddress[i].Value;
                if (custveh.EmailDesc.Length > i)
                {
                    string emailDesc = custveh.EmailDesc[i].Value;
                    // An empty description clears descSpecified so no desc is sent. Any non-empty
                    // one is mapped, with unknown codes becoming Other.
                    if (string.IsNullOrEmpty(emailDesc))
                    {
                        em.descSpecified = false;
                    }
                    else
                    {
                        em.descSpecified = true;
                        em.desc = getEmailDesc(emailDesc);
                    }
                }
                emailList.Add(em);
            }
            cp.contactInfo.email = emailList.ToArray();

            // Phone Numbers
            List<telephoneNumber> teleList = new List<telephoneNumber>();
            List<fax> faxList = new List<fax>();
            // Each number is routed by the description at the same index. An empty description
            // makes a plain phone, and HomeFAX or WorkFAX makes a fax. MainPhone becomes the main
            // telephone, and every other description makes a typed phone.
            for (int i = 0; i < custveh.PhoneNumber.Length; i++)
            {
                string phoneDesc = custveh.PhoneDesc[i].Value;
                if (string.IsNullOrEmpty(phoneDesc))
                {
                    telephoneNumber tel = new telephoneNumber();
                    tel.descSpecified = false;
                    tel.value = custveh.PhoneNumber[i].Value;
                    teleList.Add(tel);
                }
                else
                {
                    if (phoneDesc == "HomeFAX" || phoneDesc == "WorkFAX")
                    {
                        fax f = new fax();
                        f.desc = phoneDesc == "HomeFAX" ? faxDesc.Home : faxDesc.Work;
                        f.descSpecified = true;
                        f.value = custveh.PhoneNumber[i].Value;
                        faxList.Add(f);
                    }
                    else if (phoneDesc == "MainPhone")
                    {
                        // MainPhone is stored only as mainTelephoneNumber, not in the phone list,
                        // and a later MainPhone entry overwrites an earlier one. Its Home desc
                        // means the inbound mapping later types it Evening.
                        telephoneNumber tel = new telephoneNumber();
                        tel.descSpecified = true;
                        tel.desc = telephoneNumberDesc.Home;
                        tel.main = true;
                        tel.value = custveh.PhoneNumber[i].Value;
                        cp.contactInfo.mainTelephoneNumber = tel;
                    }
                    else
                    {
                        telephoneNumber tel = new telephoneNumber();
                        tel.descSpecified = true;
                        tel.desc = getPhoneDesc(phoneDesc);
                        tel.value = custveh.PhoneNumber[i].Value;
                        // Every WorkPhone entry takes the first PhoneExt element; the other
                        // PhoneExt elements are not read.
                        if ((phoneDesc == "WorkPhone") && custveh.PhoneExt != null && custveh.PhoneExt.Length > 0)
                        {
                            tel.exten = custveh.PhoneExt[0].Value;
                        }
                        teleList.Add(tel);
                    }
                }
            }
            // Both lists become arrays even when empty, so the inbound mapping sees non-null
            // arrays of length zero.
            cp.contactInfo.telephoneNumber = teleList.ToArray();
            cp.contactInfo.fax = faxList.ToArray();
            return cp;
        }

        /// <summary>
        /// Maps uppercase email codes by exact, case-sensitive match. Anything unlisted, including
        /// lowercase variants such as "home", falls to Other.
        /// </summary>
        private static emailDesc getEmailDesc(string value)
        {
            switch (value)
            {
                case "HOME":
                    return emailDesc.Home;
                case "WORK":
                    return emailDesc.Work;
                case "CELL":
                    return emailDesc.Cellular;
                case "VEHICLE":
                    return emailDesc.Vehicle;
                case "PDA/LAPTOP":
                    return emailDesc.PDA;
                case "NOTAVAILABLE":
                    return emailDesc.NotAvailable;
                case "CUSTOMERDECLINED":
                    return emailDesc.CustomerDeclined;
                default:
                    return emailDesc.Other;
            }
        }

        /// <summary>
        /// Case-sensitive mapping of phone description codes; TextMsg shares Cellular, and unknown
        /// codes default to Pager. convertBetweenAdpPIPs routes MainPhone and the two fax codes
        /// elsewhere before calling this. Reaching a fax code trips the assertion and still returns
        /// Pager.
        /// </summary>
        private static telephoneNumberDesc getPhoneDesc(string value)
        {
            switch (value)
            {
                case "MainPhone":
                    return telephoneNumberDesc.Home;
                case "HomePhone":
                    return telephoneNumberDesc.Home;
                case "WorkPhone":
                    return telephoneNumberDesc.Work;
                case "Pager":
                    return telephoneNumberDesc.Pager;
                case "TextMsg":
                case "Cellular":
                    return telephoneNumberDesc.Cellular;
                case "HomeFAX":
                case "WorkFAX":
                    Asserter.Assert(false, value + " should be handled separately as fax, not as phone.");
                    return telephoneNumberDesc.Pager;
                default:
                    return telephoneNumberDesc.Pager;
            }
        }

        /// <summary>
        /// Public entry for a customerParty already in save-service shape; it delegates to the
        /// shared mapping.
        /// </summary>
        public static Customer Convert(customerParty adpcustomer)
        {
            return convertFromAdpCustomer(adpcustomer);
        }
        
        /// <summary>
        /// Converts an ADP Customer into a FENSALIX DB Customer.
        /// </summary>
        private static Customer convertFromAdpCustomer(customerParty adpCustomer)
        {
            // Fills a new Customer section by section, and skips name1, address or contactInfo
            // when null. id must be non-null because its value is read unconditionally at the end.
            Customer fensalixCustomer = new Customer();

            // name1
            if (adpCustomer.name1 != null)
            {
                customerPartyName name1 = adpCustomer.name1;
                // For a person, explicit firstName and lastName win; otherwise fullName, which
                // must be non-null, is split at the first comma. "LAST,FIRST" gives last "LAST"
                // and first "FIRST", while "LAST, FIRST" keeps the leading space in " FIRST". No
                // comma puts the whole name in the last name. A leading comma at index 0 leaves
                // both split parts null.
                if (name1.nameType == nameType.Person)
                {
                    int index = name1.fullName.IndexOf(",");
                    string fistName = null;
                    string lastName = null;
                    if (index == -1)
                    {
                        lastName = name1.fullName;
                    }
                    else if (index > 0)
                    {
                        fistName = name1.fullName.Substring(index + 1);
                        lastName = name1.fullName.Substring(0, index);
                    }
                    fensalixCustomer.IsIndividual = true;
                    fensalixCustomer.Name.FirstName = name1.firstName ?? fistName;
                    fensalixCustomer.Name.MiddleInitial = name1.middleName;
                    fensalixCustomer.Name.LastName = name1.lastName ?? lastName;
                    fensalixCustomer.Name.Title = name1.title;
                }
                else
                {
                    // Any name type other than Person is treated as a company, including an
                    // unspecified one.
                    fensalixCustomer.IsIndividual = false;
                    fensalixCustomer.CompanyName = name1.companyName;
                }
            }

            // addressLine, country, city, stateOrProvince, postalCode
            if (adpCustomer.address != null)
            {
                addressBase address = adpCustomer.address;
                ContactAddress fensalixAddress = new ContactAddress();
                // addressLine must be non-null, and only its first two entries are read.
                if (address.addressLine.Length > 0)
                {
                    fensalixAddress.StreetAddress = address.addressLine[0].LeftOrLess(40);
                }
                if (address.addressLine.Length > 1)
                {
                    fensalixAddress.StreetAddress2 = address.addressLine[1].LeftOrLess(40);
                }
                // City and state go through LeftOrLess with limits of 30 and 2, as the street
                // lines do with 40. The country code is translated to the three-letter form.
                fensalixAddress.City = address.city.LeftOrLess(30);
                fensalixAddress.StateCode = address.stateOrProvince.LeftOrLess(2);
                fensalixAddress.CountryCode = convertFromAdpCountry(address.country);
                fensalixAddress.TryParseZip(address.postalCode);
                fensalixCustomer.PrimaryAddress = fensalixAddress;
            }

            // Records numbers already taken so that later phones with the same number are dropped.
            // The main phone seeds it.
            List<string> phoneNumberList = new List<string>();
            if (adpCustomer.contactInfo != null)
            {
                contactInfo contactInfo = adpCustomer.contactInfo;

                // Only the first fax is kept, as PrimaryFax, whatever its desc.
                if (contactInfo.fax != null && contactInfo.fax.Length > 0)
                {
                    fensalixCustomer.PrimaryFax = new ContactPhone(ContactPhoneType.Fax);
                    fensalixCustomer.PrimaryFax.Number = contactInfo.fax[0].value;
                }

                // mainTelephoneNumber
                if (contactInfo.mainTelephoneNumber != null)
                {
                    // The main phone defaults to Day, but a specified desc overrides it. A
                    // MainPhone entry from the search record, whose desc is Home, therefore ends
                    // up as Evening.
                    ContactPhone fensalixPhone = new ContactPhone(ContactPhoneType.Day);
                    if (contactInfo.mainTelephoneNumber.descSpecified)
                    {
                        fensalixPhone.Type = getFensalixPhoneType(contactInfo.mainTelephoneNumber.desc);
                    }
                    // Remove extension if the value could not hold it.
                    fensalixPhone.Number = (contactInfo.mainTelephoneNumber.value.Length <= 10) ? contactInfo.mainTelephoneNumber.value : string.Empty;
                    fensalixCustomer.PrimaryPhone = fensalixPhone;
                    // Numbers longer than 10 characters become an empty string: "5551234567"
                    // stays, "5551234567 x12" becomes "". The result is recorded for duplicate
                    // checks even when empty.
                    phoneNumberList.Add(fensalixPhone.Number);
                }

                // telephone
                if (contactInfo.telephoneNumber != null && contactInfo.telephoneNumber.Length > 0)
                {
                    List<ContactPhone> fensalixPhoneList = new List<ContactPhone>();
                    // While mainPhoneSet is true the secondary slot is still free. The first
                    // non-duplicate number fills SecondaryPhone, and the rest go to
                    // SecondaryPhoneNumbers.
                    bool mainPhoneSet = true;
                    foreach (telephoneNumber phone in contactInfo.telephoneNumber)
                    {
                        // Phones with no specified desc default to Evening.
                        ContactPhone fensalixPhone = new ContactPhone(ContactPhoneType.Evening);
                        if (phone.descSpecified)
                        {
                            fensalixPhone.Type = getFensalixPhoneType(phone.desc);
                        }
                        // Remove extension if the value could not hold it.
                        fensalixPhone.Number = (phone.value.Length <= 10) ? phone.value : string.Empty;
                        
                        // make sure that number is not a duplicate before adding it as a secondary phone number, or setting
                        // up the secondary phone.
                        if (!phoneNumberList.Contains(fensalixPhone.Number))
                        {
                            // Emptied numbers are recorded too, so only the first phone that is
                            // empty or too long survives and later ones count as duplicates. A
                            // phone repeating the main number "5551234567" is dropped entirely.
                            phoneNumberList.Add(fensalixPhone.Number);
                            if (mainPhoneSet)
                            {
                                fensalixCustomer.SecondaryPhone = fensalixPhone;
                                mainPhoneSet = false;
                            }
                            else
                            {
                                fensalixPhoneList.Add(fensalixPhone);
                            }
                        }
                    }
                    // SecondaryPhoneNumbers is assigned only when there are extras; otherwise it
                    // keeps whatever the Customer constructor set.
                    if (fensalixPhoneList.Count > 0)
                    {
                        fensalixCustomer.SecondaryPhoneNumbers = fensalixPhoneList;
                    }
                }

                // email
                if (contactInfo.email != null && contactInfo.email.Length > 0)
                {
                    // Only the first email is kept, and its desc is ignored.
                    fensalixCustomer.Email = contactInfo.email[0].value;
                }
            }

            {
                string adpCustomerControlType = "";

                // An id without a usable "type*number" form yields an empty customer number, which
                // still goes into the notes and becomes the DMS ID.
                string customerNumber = convertFromAdpPartyId(adpCustomer.id.value, out adpCustomerControlType);

                fensalixCustomer.Notes = string.Format("ADP Customer {0}", customerNumber);

                // Add the DealerManagementCustomer object.
                DealerManagementCustomer fensalixDmsCustomer = new DealerManagementCustomer();
                fensalixDmsCustomer.DealerManagementType = DealerManagementType.AdpDealerServices;
                fensalixDmsCustomer.DealerManagementSource = DealerManagementSource.AdpDms;
                fensalixDmsCustomer.DmsCustomerID = customerNumber;

                // The Customer gets exactly one DMS link, of type AdpDealerServices from source
                // AdpDms, carrying the parsed number.
                fensalixCustomer.DealerManagementCustomers = new List<DealerManagementCustomer> { fensalixDmsCustomer };

                return fensalixCustomer;
            }
        }

        /// <summary>
        /// Two-letter codes map to three-letter ones by exact match. Empty stays empty, while null
        /// and any other code, including lowercase "us", become "OTHER".
        /// </summary>
        private static string convertFromAdpCountry(string adpcountry)
        {
            switch (adpcountry)
            {
                case "":
                    return "";
                case "US":
                    return "USA";
                case "CA":
                    return "CAN";
                case "GE":
                    return "GER";
                default:
                    return "OTHER";
            }
        }

        /// <summary>
        /// Opposite direction to getAdpPhoneType, but lossy: Home becomes Evening, so a Day phone
        /// sent out as Home comes back as Evening. Unknown descs map to Other.
        /// </summary>
        private static ContactPhoneType getFensalixPhoneType(telephoneNumberDesc adptype)
        {
            switch (adptype)
            {
                case telephoneNumberDesc.Cellular:
                    return ContactPhoneType.Cellular;
                case telephoneNumberDesc.Pager:
                    return ContactPhoneType.Pager;
                case telephoneNumberDesc.Work:
                    return ContactPhoneType.Business;
                case telephoneNumberDesc.Home:
                    return ContactPhoneType.Evening;
                default:
                    return ContactPhoneType.Other;
            }
        }

        /// <summary>
        /// Splits "type*number" at the first asterisk. "4*12345" gives number "12345" and type
        /// "AR". "5*12345" gives a null type name, because Enum.GetName returns null for a value
        /// with no member. A non-numeric type keeps "Other". Null or empty input, no asterisk, or
        /// an asterisk at position 0 each return an empty number.
        /// </summary>
        private static string convertFromAdpPartyId(string value, out string adpCustControlType)
        {
            string customerNumber = "";
            adpCustControlType = "Other";
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            int asteriskPosition = value.IndexOf("*");
            if (asteriskPosition > 0)
            {
                string adpTypeText = value.Substring(0, asteriskPosition);
                int intValue;
                if (int.TryParse(adpTypeText, out intValue))
                {
                    adpCustControlType = Enum.GetName(typeof(AdpCustControlType), intValue);
                }

                customerNumber = value.Substring(asteriskPosition + 1);
            }

            return customerNumber;
        }

        // These values indicate how a customer should be viewed.
        public enum AdpCustControlType
        {
            VR = 1,          // This customer is a vehicle registrant
            Vendor = 2,      // This customer is a vendor for parts/services
            Misc = 3,        // This customer is a miscellaneous customer
            AR = 4,
            Cash = 6,        // This customer is a cash customer
            Salesperson = 7, // This customer is a Salesperson
            Technician = 8  // This customer is a Technician
        }
        #region Methods used to create ADP customer

        /// <summary>
        /// Only the first contact of type VehicleOwner is converted, and the result is null when
        /// there is none. Contacts must be non-null.
        /// </summary>
        public static customerParty Convert(RepairOrder fensalixRepairOrder)
        {
            customerParty cp = null;
            foreach (Contact contact in fensalixRepairOrder.Contacts)
            {
                if (contact.Type == ContactType.VehicleOwner)
                {
                    cp = createCustomerParty(contact, fensalixRepairOrder);
                    break;
                }
            }
            return cp;
        }

        /// <summary>
        /// The assertion flags a non-owner contact, but conversion still goes ahead if
        /// Asserter.Assert returns.
        /// </summary>
        private static customerParty Convert(Contact fensalixCustomer)
        {
            if(fensalixCustomer.Type != ContactType.VehicleOwner)
            {
                Asserter.Assert(false, "Can only convert Vehicle Owner contact");
            }

            return createCustomerParty(fensalixCustomer);
        }

        /// <summary>
        /// Adds a sales status on top of the party built from the contact alone; only the prospect
        /// flag depends on the repair order.
        /// </summary>
        private static customerParty createCustomerParty(Contact fensalixContact, RepairOrder fensalixRepairOrder)
        {
            customerParty customerParty = createCustomerParty(fensalixContact);
            customerParty.salesStatus = new salesStatus();
            // Send prospect == "Y" if the repair order number is not entered.
            customerParty.salesStatus.prospect = (string.IsNullOrEmpty(fensalixRepairOrder.RepairOrderNumber)) ? "Y" : "N";
            return customerParty;
        }

        /// <summary>
        /// The id takes the first non-null DMS link of type AdpDealerServices. When there is none,
        /// it stays a partyId with a null value.
        /// </summary>
        private static customerParty createCustomerParty(Contact fensalixContact)
        {
            customerParty cCustomer = new customerParty();

            // Set the ID.
            partyId custId = new partyId();
            if (fensalixContact.DealerManagementCustomers != null)
            {
                foreach(DealerManagementCustomer dmsCustomer in fensalixContact.DealerManagementCustomers)
                {
                    if(dmsCustomer != null && dmsCustomer.DealerManagementType == DealerManagementType.AdpDealerServices)
                    {
                        custId.value = dmsCustomer.DmsCustomerID;
                        break;
                    }
                }
            }
            cCustomer.id = custId;

            cCustomer.address = getAddressBase(fensalixContact);
            cCustomer.contactInfo = getContactInfo(fensalixContact);
            // An empty arStatus is always attached.
            cCustomer.arStatus = new arStatus();

             // Both name forms are built up front whichever one is used. Name must be non-null,
             // and null name parts become empty strings after stripping.
             customerPartyName customerIndividual = getCustomerIndividual(fensalixContact);
             customerPartyName customerCompany = getCustomerCompany(fensalixContact);

             // The contact's kind decides which form comes first. An individual sends the person
             // as name1, plus the company as name2 only when a company name exists. A business
             // does the reverse, adding the person as name2 only when a last name exists.
             if (fensalixContact.IsIndividual)
             {
                 cCustomer.name1 = customerIndividual;
                 if (!string.IsNullOrEmpty(fensalixContact.CompanyName))
                 {
                     cCustomer.name2 = customerCompany;
                 }
             }
             else
             {
                 cCustomer.name1 = customerCompany;
                 if (!string.IsNullOrEmpty(fensalixContact.Name.LastName))
                 {
                     cCustomer.name2 = customerIndividual;
                 }
             }

            return cCustomer;
        }

        /// <summary>
        /// companyName and fullName get the same cleansed text: "Acme, Inc." becomes "ACME INC.".
        /// </summary>
        private static customerPartyName getCustomerCompany(Contact fensalixContact)
        {
            customerPartyName customerCompany = new customerPartyName();
            customerCompany.nameTypeSpecified = true;
            customerCompany.nameType = nameType.Business;
            string cleansedCompanyName = stripSpecialCharactersFromName(sanitize(fensalixContact.CompanyName));
            customerCompany.companyName = cleansedCompanyName;
            customerCompany.fullName = cleansedCompanyName;

            return customerCompany;
        }

        private static customerPartyName getCustomerIndividual(Contact fensalixContact)
        {
            customerPartyName customerCompany = new customerPartyName();
            customerCompany.nameTypeSpecified = true;
            customerCompany.nameType = nameType.Person;
            // First and last names are uppercased, trimmed and stripped. Middle initial and title
            // are only uppercased and trimmed, so they keep other characters and stay null when
            // missing.
            customerCompany.firstName = stripSpecialCharactersFromName(sanitize(fensalixContact.Name.FirstName));
            customerCompany.middleName = sanitize(fensalixContact.Name.MiddleInitial);        
            customerCompany.lastName = stripSpecialCharactersFromName(sanitize(fensalixContact.Name.LastName));
            customerCompany.title = sanitize(fensalixContact.Name.Title);
            // fullName takes the form "LAST,FIRST M", with no space after the comma, before
            // SafeTrim. A missing middle initial leaves "LAST,FIRST " going into that call.
            customerCompany.fullName = string.Format("{0},{1} {2}", customerCompany.lastName, customerCompany.firstName, customerCompany.middleName).SafeTrim();

            return customerCompany;
        }

        /// <summary>
        /// Country is always "USA", even without an address, in which case it is the only field
        /// set. When an address exists, two address lines are always sent, the second blank if
        /// StreetAddress2 is empty after trimming.
        /// </summary>
        private static addressBase getAddressBase(Contact fensalixContact)
        {
            addressBase addressBase = new addressBase();
            addressBase.country = "USA";

            if (fensalixContact.PrimaryAddress == null)
            {
                return addressBase;    
            }

            List<string> strAddressLines = new List<string>();
            // Street lines keep letters, digits, dash, hash, apostrophe, slash and whitespace
            // after uppercasing: "123 Main St., Apt #4" becomes "123 MAIN ST APT #4". A null line
            // gives "".
            strAddressLines.Add(stripSpecialCharactersFromAddress(sanitize(fensalixContact.PrimaryAddress.StreetAddress)));
            
            if (!string.IsNullOrEmpty(sanitize(fensalixContact.PrimaryAddress.StreetAddress2)))
            {
                strAddressLines.Add(stripSpecialCharactersFromAddress(sanitize(fensalixContact.PrimaryAddress.StreetAddress2)));
            }
            else
            {
                // no address line 2
                strAddressLines.Add(string.Empty);
            }

            addressBase.addressLine = strAddressLines.ToArray();
            // City, state and zip are only uppercased and trimmed, not stripped of characters.
            addressBase.city = sanitize(fensalixContact.PrimaryAddress.City);
            addressBase.stateOrProvince = sanitize(fensalixContact.PrimaryAddress.StateCode);
            addressBase.postalCode = sanitize(fensalixContact.PrimaryAddress.FullZip);

            return addressBase;
        }

        /// <summary>
        /// Routes the contact's phones into a main number, a type-keyed phone dictionary and two
        /// fax slots. The order is PrimaryFax, PrimaryPhone, SecondaryPhone, then
        /// SecondaryPhoneNumbers. It matters because the first number of each type wins in the
        /// dictionary, and each fax slot keeps the first value that fills it.
        /// </summary>
        private static contactInfo getContactInfo(Contact fensalixContact)
        {
            contactInfo contactInfo = new contactInfo();

            string primaryFax = "";
            string secondaryFax = "";

            Dictionary<telephoneNumberDesc, telephoneNumber> phoneDictionary = new Dictionary<telephoneNumberDesc, telephoneNumber>();

            // PrimaryFax and PrimaryPhone get saved as adp Phone Numbers
            if (fensalixContact.PrimaryFax != null)
            {
                primaryFax = fensalixContact.PrimaryFax.Number;
            }

            // A fax-typed PrimaryPhone is not sent as a phone. It becomes the primary fax only
            // when PrimaryFax gave none.
            if (fensalixContact.PrimaryPhone != null)
            {
                if (fensalixContact.PrimaryPhone.Type != ContactPhoneType.Fax)
                {
                    contactInfo.mainTelephoneNumber = getTelephoneNumber(fensalixContact.PrimaryPhone, true);
                    addPhoneNumber(fensalixContact.PrimaryPhone, true, phoneDictionary);
                }
                else if (string.IsNullOrEmpty(primaryFax))
                {
                    primaryFax = fensalixContact.PrimaryPhone.Number;
                }
            }

            // SecondaryPhone and SecondaryPhoneNumbers get saved as adp Phone Numbers            
            if (fensalixContact.SecondaryPhone != null)
            {
                // A non-fax SecondaryPhone is promoted to main when PrimaryPhone gave none. A
                // fax-typed one always takes the secondary fax slot.
                if (fensalixContact.SecondaryPhone.Type != ContactPhoneType.Fax)
                {
                    if (contactInfo.mainTelephoneNumber == null)
                    {
                        contactInfo.mainTelephoneNumber = getTelephoneNumber(fensalixContact.SecondaryPhone, true);
                        addPhoneNumber(fensalixContact.SecondaryPhone, true, phoneDictionary);
                    }
                    else
                    {
                        addPhoneNumber(fensalixContact.SecondaryPhone, false, phoneDictionary);
                    }                    
                }
                else
                {
                    secondaryFax = fensalixContact.SecondaryPhone.Number;
                }
            }

            if (fensalixContact.SecondaryPhoneNumbers != null && fensalixContact.SecondaryPhoneNumbers.Count > 0)
            {
                foreach(ContactPhone phone in fensalixContact.SecondaryPhoneNumbers)
                {
                    // Faxes after the first that fills the secondary slot are dropped. So are
                    // phones whose mapped type is already in the dictionary.
                    if (phone.Type != ContactPhoneType.Fax)
                    {
                        addPhoneNumber(phone, false, phoneDictionary);
                    }
                    else if (string.IsNullOrEmpty(secondaryFax))
                    {
                        secondaryFax = phone.Number;
                    }
                }
            }

            // Four phones and two faxes are always sent, with blanks where nothing was found.
            contactInfo.telephoneNumber = generateAdpPhoneArray(phoneDictionary);
            contactInfo.fax = generateAdpFaxArray(fensalixContact.IsIndividual, primaryFax, secondaryFax);

            // A single email entry is always sent with desc Other. descSpecified follows whether
            // the contact's email exists.
            email email = new email();
            email.value = sanitize(fensalixContact.Email);
            email.desc = emailDesc.Other; ;
            email.descSpecified = fensalixContact.Email.Exist();

            contactInfo.email = new email[]{email};

            return contactInfo;
        }

        /// <summary>
        /// Generates a fax array based on the customer profile, and the values stored in the secondary fax and primary fax fields.
        /// </summary>
        /// <param name="isIndividual">Is the customer an individual or a business.</param>
        /// <param name="primaryFax">The PrimaryFax number, or the first fax number stored in SecondaryPhoneNumbers</param>
        /// <param name="secondaryFax">The SecondaryFax or the second fax number stored in SecondaryPhoneNumbers</param>
        private static fax[] generateAdpFaxArray(bool isIndividual, string primaryFax, string secondaryFax)
        {
            // Figure out where the fax number is to be stored based on the type of corporation.
            String orderedHomeFax = isIndividual ? primaryFax : secondaryFax;
            // With primary "5551110000" and secondary "5552220000", an individual gets the first
            // as home fax and the second as work fax; a business gets them swapped.
            String orderedWorkFax = isIndividual ? secondaryFax : primaryFax;

            fax homeFax = new fax();
            homeFax.desc = faxDesc.Home;
            homeFax.descSpecified = true;

            fax workFax = new fax();
            workFax.desc = faxDesc.Work;
            workFax.descSpecified = true;

            // An empty slot keeps a null value but is still returned, so the array always holds
            // two entries, home first.
            if (orderedHomeFax.Exist())
            {
                homeFax.value = sanitize(orderedHomeFax);
            }

            if (orderedWorkFax.Exist())
            {
                workFax.value = sanitize(orderedWorkFax);
            }

            return new fax[] { homeFax, workFax };
        }

        /// <summary>
        /// Creates a telephone number, and adds it to the phone dictionary using the type of phone as the key. 
        /// Only one phone number of each type is allowed. So if there is a home phone, and two cell phones 
        /// the first cell phone found is added to the dictionary, the second cell phone will get skipped 
        /// because there is already a cell phone key in the dictionary
        /// </summary>
        private static void addPhoneNumber(ContactPhone phone, bool isMain, Dictionary<telephoneNumberDesc, telephoneNumber> phoneDictionary)
        {
            // Several contact types share one key: Day and Evening both map to Home, and Car
            // shares Cellular. A Day primary phone therefore blocks a later Evening phone. Because
            // the main phone is added first, it always keeps its slot.
            telephoneNumberDesc phoneType = getAdpPhoneType(phone.Type);
            if (phoneDictionary.ContainsKey(phoneType))
            {
                return;
            }
            telephoneNumber number = getTelephoneNumber(phone, isMain);
            phoneDictionary.Add(phoneType, number);
        }

        /// <summary>
        /// Generates an array of telephone numbers. If one or more phone types are missing from the dictionary
        /// blank telephone numbers will be added to the array with main set to false.
        /// </summary>
        /// <param name="phoneDictionary">A dictionary containing the telephone numbers</param>
        /// <returns>The telephone array</returns>
        private static telephoneNumber[] generateAdpPhoneArray(Dictionary<telephoneNumberDesc, telephoneNumber> phoneDictionary)
        {
            // A blank keeps its type, with main false and no value, which preserves the four-slot
            // order.
            telephoneNumber home = getValueOrBlank(telephoneNumberDesc.Home, phoneDictionary);
            telephoneNumber work = getValueOrBlank(telephoneNumberDesc.Work, phoneDictionary);
            telephoneNumber cell = getValueOrBlank(telephoneNumberDesc.Cellular, phoneDictionary);
            telephoneNumber pager = getValueOrBlank(telephoneNumberDesc.Pager, phoneDictionary);

            return new telephoneNumber[] { home, work, cell, pager };
        }

        private static telephoneNumber getValueOrBlank(telephoneNumberDesc adpPhoneType, Dictionary<telephoneNumberDesc, telephoneNumber> phoneDictionary)
        {
            if (phoneDictionary.ContainsKey(adpPhoneType))
            {
                return phoneDictionary[adpPhoneType];
            }
            else
            {
                return new telephoneNumber { desc = adpPhoneType, descSpecified = true, main = false };
            }
        }

        /// <summary>
        /// Number and extension are uppercased and trimmed. The desc comes from getAdpPhoneType, so
        /// fax-typed phones are kept away from here by getContactInfo.
        /// </summary>
        private static telephoneNumber getTelephoneNumber(ContactPhone phone, bool isMain)
        {
            return new telephoneNumber()
            {
                value = sanitize(phone.Number),
                exten = sanitize(phone.Extension),
                desc = getAdpPhoneType(phone.Type),
                descSpecified = true,
                main = isMain
            };
        }

        /// <summary>
        /// Many-to-one mapping: Car joins Cellular, Day and Evening join Home, and unknown types
        /// fall to Home. Fax trips the assertion and still maps to Home.
        /// </summary>
        private static telephoneNumberDesc getAdpPhoneType(ContactPhoneType type)
        {
            switch (type)
            {
                case ContactPhoneType.Cellular:
                case ContactPhoneType.Car:
                    return telephoneNumberDesc.Cellular;
                case ContactPhoneType.Pager:
                    return telephoneNumberDesc.Pager;
                case ContactPhoneType.Business:
                    return telephoneNumberDesc.Work;
                case ContactPhoneType.Evening: // ADP does not have the evening type, it only has home
                case ContactPhoneType.Day: // ADP does not have the day type, it only has home
                    return telephoneNumberDesc.Home;
                case ContactPhoneType.Fax:
                    Asserter.Assert(false, "Fax phone number should not get here. It is handled separately.");
                    return telephoneNumberDesc.Home;
                default:
                    return telephoneNumberDesc.Home;
            }
        }

        /// <summary>
        /// Null and empty values pass through unchanged, so callers can still receive null.
        /// Otherwise the value is uppercased with the current culture, then trimmed.
        /// </summary>
        private static string sanitize(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return value.ToUpper().Trim();
            }
        }

        private static string stripSpecialCharactersFromAddress(string address)
        {
            string clean = string.Empty;
            // The negated class deletes every character outside the listed set, including commas,
            // periods and letters outside plain A to Z such as accented ones.
            const string any_letter_number_dash_hash_forward_slash_or_space = @"[^a-zA-Z0-9\-\#\'\/\s]";

            if (!string.IsNullOrEmpty(address))
            {
                // Null or empty input returns "" rather than null.
                clean = Regex.Replace(address, any_letter_number_dash_hash_forward_slash_or_space, string.Empty);
            }

            return clean;
        }

        private static string stripSpecialCharactersFromName(string name)
        {
            string clean = string.Empty;
            // Names keep period and apostrophe but lose hash and slash. Every caller passes a
            // value already uppercased by sanitize.
            const string any_letter_number_dash_period_apostrophe_or_space = @"[^a-zA-Z0-9\-\.\'\s]";

            if (!string.IsNullOrEmpty(name))
            {
                // Example: "MARY-ANN, JR." keeps the dash, space and period and loses the comma,
                // giving "MARY-ANN JR.".
                clean = Regex.Replace(name, any_letter_number_dash_period_apostrophe_or_space, string.Empty);
            }

            return clean;
        }


        #endregion
    }
}
