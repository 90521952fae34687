/*
 * Maps a customer record between this object's properties and qbXML elements, in both directions.
 * DeserializeQBPayload pulls each value out of a received element through Utility helpers.
 * SerializeQBPayload appends the same values as child elements of a request, passing each string
 * through TruncateString with a limit that often depends on the edition. The isOnlineEdition flag
 * gates many fields in both methods, so desktop-only fields are neither read nor written for the
 * online edition. In the online edition the account number travels in the ResaleNumber element,
 * while Key and the two Address objects read and write their own parts of the XML.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Holds one customer; the base class supplies Key and MessagePrefix, which the constructor
    /// sets.
    /// </summary>
    public class QuickBooksCustomer : QuickBooksEntityBase
    {
        public string CustomerName { get; set; }

        public bool IsActive { get; set; }

        public string ParentCustomerKey { get; set; }
        public string ParentListID { get; set; }

        public string CompanyName { get; set; }

        public string Salutation { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Get-only and created with the object, so both methods fill and read the same two
        /// instances rather than replacing them.
        /// </summary>
        public Address BillAddress { get; } = new Address();
        public Address ShipAddress { get; } = new Address();

        public string Phone { get; set; }
        public string AltPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }

        public string Contact { get; set; }
        public string AltContact { get; set; }

        public string CustomerTypeKey { get; set; }
        public string TermsKey { get; set; }
        public string SalesRepKey { get; set; }
        public string SalesTaxCodeKey { get; set; }
        public string ItemSalesTaxKey { get; set; }

        public string ResaleNumber { get; set; }
        public string AccountNumber { get; set; }

        public string PaymentMethodKey { get; set; }

        /// <summary>
        /// Falls back to JobStatus.None during deserialization when the element text is not a
        /// member name.
        /// </summary>
        public JobStatus JobStatus { get; set; }
        public DateTime? JobStartDate { get; set; }
        public DateTime? JobProjectedEndDate { get; set; }
        public DateTime? JobEndDate { get; set; }
        public string JobDesc { get; set; }
        public string JobTypeKey { get; set; }
        public string Notes { get; set; }
        public string PriceLevelKey { get; set; }

        /// <summary>
        /// MessagePrefix is set to Customer for the base class, and IsActive starts true; since the
        /// online path never reads IsActive, an online customer keeps true unless a caller changes
        /// it.
        /// </summary>
        public QuickBooksCustomer() : base()
        {
            MessagePrefix = "Customer";
            Key = new EntityKey();
            IsActive = true;
        }

        /// <summary>
        /// Reads only the fields the edition carries; any field skipped for the online edition
        /// keeps whatever value it held before the call.
        /// </summary>
        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            Key.ReadXml(requestElement);
            CustomerName = Utility.ReadQBXmlNode(requestElement, "Name");

            if (!isOnlineEdition)
                IsActive = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, nameof(IsActive)));

            // ParentRef is read twice, once for its key and once for its ListID;
            // SerializeQBPayload writes both back into one element.
            ParentCustomerKey = Utility.ReadQBXmlRefNode(requestElement, "ParentRef");
            ParentListID = Utility.ReadQBXmlRefNodeListID(requestElement,"ParentRef");

            CompanyName = Utility.ReadQBXmlNode(requestElement, nameof(CompanyName));

            Salutation = Utility.ReadQBXmlNode(requestElement, nameof(Salutation));
            FirstName = Utility.ReadQBXmlNode(requestElement, nameof(FirstName));
            MiddleName = Utility.ReadQBXmlNode(requestElement, nameof(MiddleName));
            LastName = Utility.ReadQBXmlNode(requestElement, nameof(LastName));

            // Each Address parses its own sub-element, named by the tag passed here, and also
            // receives the version and the edition flag.
            BillAddress.ReadXml(requestElement, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.ReadXml(requestElement, "ShipAddress", qbXmlVersion, isOnlineEdition);

            Phone = Utility.ReadQBXmlNode(requestElement, nameof(Phone));
            AltPhone = Utility.ReadQBXmlNode(requestElement, nameof(AltPhone));
            Fax = Utility.ReadQBXmlNode(requestElement, nameof(Fax));
            Email = Utility.ReadQBXmlNode(requestElement, nameof(Email));
            if (!isOnlineEdition)
            {
                Contact = Utility.ReadQBXmlNode(requestElement, nameof(Contact));
                AltContact = Utility.ReadQBXmlNode(requestElement, nameof(AltContact));
            }

            if (!isOnlineEdition)
                CustomerTypeKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerTypeRef");
            TermsKey = Utility.ReadQBXmlRefNode(requestElement, "TermsRef");
            if (!isOnlineEdition)
            {
                SalesRepKey = Utility.ReadQBXmlRefNode(requestElement, "SalesRepRef");
                SalesTaxCodeKey = Utility.ReadQBXmlRefNode(requestElement, "SalesTaxCodeRef");
                ItemSalesTaxKey = Utility.ReadQBXmlRefNode(requestElement, "ItemSalesTaxRef");
            }

            // For the online edition the ResaleNumber element is read into AccountNumber, matching
            // how SerializeQBPayload writes AccountNumber into that element.
            if (!isOnlineEdition)
                ResaleNumber = Utility.ReadQBXmlNode(requestElement, nameof(ResaleNumber));
            else
                AccountNumber = Utility.ReadQBXmlNode(requestElement, "ResaleNumber");

            ResaleNumber = Utility.ReadQBXmlNode(requestElement, nameof(ResaleNumber));
            if (!isOnlineEdition)
            {
                AccountNumber = Utility.ReadQBXmlNode(requestElement, nameof(AccountNumber));

                PaymentMethodKey = Utility.ReadQBXmlRefNode(requestElement, "PreferredPaymentMethodRef");

                // Enum.Parse throws when the text is null, empty or not a JobStatus name; the
                // catch turns any such failure into JobStatus.None so the rest of the read still
                // runs.
                try
                {
                    JobStatus = (JobStatus) Enum.Parse(typeof(JobStatus), Utility.ReadQBXmlNode(requestElement, nameof(JobStatus)));
                }
                catch(Exception)
                {
                    JobStatus = JobStatus.None;
                }
                // The three job dates go through TextToDateTime into nullable properties, and
                // ToQBDate turns them back into text on the way out.
                JobStartDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, nameof(JobStartDate)));
                JobProjectedEndDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, nameof(JobProjectedEndDate)));
                JobEndDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, nameof(JobEndDate)));
                JobDesc = Utility.ReadQBXmlNode(requestElement, nameof(JobDesc));
                JobTypeKey = Utility.ReadQBXmlRefNode(requestElement, "JobTypeRef");
                Notes = Utility.ReadQBXmlNode(requestElement, nameof(Notes));

                PriceLevelKey = Utility.ReadQBXmlRefNode(requestElement, "PriceLevelRef");
            }
        }

        /// <summary>
        /// Appends child elements to request in the order of the calls below, so moving a call
        /// changes the element order in the output. String limits differ by edition; for example, a
        /// 60-character CustomerName is passed with limit 41 on desktop but 100 online.
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // Key is written without its timestamps.
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
            Utility.WriteQBXmlNode(doc, request, "Name", Utility.TruncateString(CustomerName, isOnlineEdition ? 100 : 41));
            if (!isOnlineEdition)
                Utility.WriteQBXmlNode(doc, request, nameof(IsActive), IsActive ? "true" : "false");

            // The key and the ListID go into a single ParentRef element.
            Utility.WriteQBXmlRefNode(doc, request, "ParentRef", ParentCustomerKey, ParentListID);

            Utility.WriteQBXmlNode(doc, request, nameof(CompanyName), Utility.TruncateString(CompanyName, isOnlineEdition ? 50 : 41));

            Utility.WriteQBXmlNode(doc, request, nameof(Salutation), Utility.TruncateString(Salutation, 15));
            Utility.WriteQBXmlNode(doc, request, nameof(FirstName), Utility.TruncateString(FirstName, 25));
            // MiddleName gets a limit of 5 on desktop but 25 online, while FirstName and LastName
            // share a fixed limit of 25.
            Utility.WriteQBXmlNode(doc, request, nameof(MiddleName), Utility.TruncateString(MiddleName, isOnlineEdition ? 25 : 5));
            Utility.WriteQBXmlNode(doc, request, nameof(LastName), Utility.TruncateString(LastName, 25));

            BillAddress.WriteXml(doc, request, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.WriteXml(doc, request, "ShipAddress", qbXmlVersion, isOnlineEdition);

            Utility.WriteQBXmlNode(doc, request, nameof(Phone), Utility.TruncateString(Phone, 21));
            Utility.WriteQBXmlNode(doc, request, nameof(AltPhone), Utility.TruncateString(AltPhone, 21));
            Utility.WriteQBXmlNode(doc, request, nameof(Fax), Utility.TruncateString(Fax, 21));
            // Email is allowed 1023 characters on desktop but only 100 online.
            Utility.WriteQBXmlNode(doc, request, nameof(Email), Utility.TruncateString(Email, isOnlineEdition ? 100 : 1023));

            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, nameof(Contact), Utility.TruncateString(Contact, 41));
                Utility.WriteQBXmlNode(doc, request, nameof(AltContact), Utility.TruncateString(AltContact, 41));

                // CustomerTypeRef is written only for desktop, matching the read side.
                Utility.WriteQBXmlRefNode(doc, request, "CustomerTypeRef", Utility.TruncateString(CustomerTypeKey, 159));
            }

            Utility.WriteQBXmlRefNode(doc, request, "TermsRef", Utility.TruncateString(TermsKey, isOnlineEdition ? 100 : 31));
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlRefNode(doc, request, "SalesRepRef", Utility.TruncateString(SalesRepKey, 5));
                Utility.WriteQBXmlRefNode(doc, request, "SalesTaxCodeRef", Utility.TruncateString(SalesTaxCodeKey, 3));
                // ItemSalesTaxKey is passed without a TruncateString call, unlike the other
                // references here.
                Utility.WriteQBXmlRefNode(doc, request, "ItemSalesTaxRef", ItemSalesTaxKey);
            }

            // Online requests put AccountNumber, limited to 16, into the ResaleNumber element;
            // desktop sends ResaleNumber with a limit of 15 and sends AccountNumber separately
            // below.
            if (!isOnlineEdition)
                Utility.WriteQBXmlNode(doc, request, nameof(ResaleNumber), Utility.TruncateString(ResaleNumber, 15));
            else
                Utility.WriteQBXmlNode(doc, request, "ResaleNumber", Utility.TruncateString(AccountNumber, 16));

            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, nameof(AccountNumber), Utility.TruncateString(AccountNumber, 99));

                Utility.WriteQBXmlRefNode(doc, request, "PreferredPaymentMethodRef", Utility.TruncateString(PaymentMethodKey, 31));

                // JobStatus is written by its enum member name, the same text Enum.Parse accepts
                // when it is read back.
                Utility.WriteQBXmlNode(doc, request, nameof(JobStatus), JobStatus.ToString());
                Utility.WriteQBXmlNode(doc, request, nameof(JobStartDate), Utility.ToQBDate(JobStartDate));
                Utility.WriteQBXmlNode(doc, request, nameof(JobProjectedEndDate), Utility.ToQBDate(JobProjectedEndDate));
                Utility.WriteQBXmlNode(doc, request, nameof(JobEndDate), Utility.ToQBDate(JobEndDate));
                Utility.WriteQBXmlNode(doc, request, nameof(JobDesc), Utility.TruncateString(JobDesc, 99));
                Utility.WriteQBXmlRefNode(doc, request, "JobTypeRef", Utility.TruncateString(JobTypeKey, 159));
                Utility.WriteQBXmlNode(doc, request, nameof(Notes), Utility.TruncateString(Notes, 4095));

                Utility.WriteQBXmlRefNode(doc, request, "PriceLevelRef", Utility.TruncateString(PriceLevelKey, 31));
            }
        }
    }
}
