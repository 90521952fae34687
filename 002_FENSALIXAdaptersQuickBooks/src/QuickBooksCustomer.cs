/*
 * Converts a customer record between qbXML elements and this object's properties, in both
 * directions. DeserializeQBPayload fills the key, names, two addresses, contact, tax and job
 * fields from a returned element. SerializeQBPayload appends the same data as child elements of a
 * request, passing each string to TruncateString with a per-field limit. The isOnlineEdition flag
 * decides in both directions which fields take part and which limits apply. A field skipped for
 * one edition keeps whatever value it already had. The two Address objects are created once and
 * then only filled or written, never replaced.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// QuickBooks Customer object.
    /// </summary>
    public class QuickBooksCustomer : QuickBooksEntityBase
    {
        /// <summary>
        /// Readonly and exposed only through getter-only properties, so the read method and callers
        /// fill this Address in place. It exists before any read, so BillAddress is never null.
        /// </summary>
        private readonly Address _billAddress = new Address();
        private readonly Address _shipAddress = new Address();

        /// <summary>
        /// Default ctor
        /// </summary>
        public QuickBooksCustomer()
        {
            MessagePrefix = "Customer";
            // Both payload methods start by calling into Key, so it has to be created here before
            // either of them runs.
            Key = new EntityKey();
            // The online branch of DeserializeQBPayload never reads IsActive, so an online
            // customer keeps this true unless a caller changes it.
            IsActive = true;
        }

        /// <summary>
        /// Customer Name
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Customer Active Status
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Parent customer key
        /// </summary>
        public string ParentCustomerKey { get; set; }

        /// <summary>
        /// Parent listId
        /// </summary>
        public string ParentListID { get; set; }

        /// <summary>
        /// Company Name
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Salutation
        /// </summary>
        public string Salutation { get; set; }

        /// <summary>
        /// First Name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Middle Name
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Last name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Bill address
        /// </summary>
        public Address BillAddress
        {
            get { return _billAddress; }
        }

        /// <summary>
        /// Ship address
        /// </summary>
        public Address ShipAddress
        {
            get { return _shipAddress; }
        }

        /// <summary>
        /// Customer's primary phone
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Customer's alternative phone
        /// </summary>
        public string AltPhone { get; set; }

        /// <summary>
        /// Customer's Fax
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// Customer's email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Primary Contact
        /// </summary>
        public string Contact { get; set; }

        /// <summary>
        /// Alternative contact
        /// </summary>
        public string AltContact { get; set; }

        /// <summary>
        /// Customer Type
        /// </summary>
        public string CustomerTypeKey { get; set; }

        /// <summary>
        /// Terms
        /// </summary>
        public string TermsKey { get; set; }

        /// <summary>
        /// Sales Representative
        /// </summary>
        public string SalesRepKey { get; set; }

        /// <summary>
        /// Sales Tax Code
        /// </summary>
        public string SalesTaxCodeKey { get; set; }

        /// <summary>
        /// Item Sales Tax
        /// </summary>
        public string ItemSalesTaxKey { get; set; }

        /// <summary>
        /// Resale Number
        /// </summary>
        public string ResaleNumber { get; set; }

        /// <summary>
        /// Account Number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Payment Method
        /// </summary>
        public string PaymentMethodKey { get; set; }

        /// <summary>
        /// Job Status
        /// </summary>
        public JobStatus JobStatus { get; set; }

        /// <summary>
        /// Job Start Date
        /// </summary>
        public DateTime? JobStartDate { get; set; }

        /// <summary>
        /// Job ProjectedEndDate
        /// </summary>
        public DateTime? JobProjectedEndDate { get; set; }

        /// <summary>
        /// Job End Date
        /// </summary>
        public DateTime? JobEndDate { get; set; }

        /// <summary>
        /// Job Description
        /// </summary>
        public string JobDesc { get; set; }

        /// <summary>
        /// Job Type
        /// </summary>
        public string JobTypeKey { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Price level
        /// </summary>
        public string PriceLevelKey { get; set; }

        /// <summary>
        /// Deserialize this instance
        /// </summary>
        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // The key is read first. Every later field is looked up by its qbXML tag name directly
            // under requestElement.
            Key.ReadXml(requestElement);
            CustomerName = Utility.ReadQBXmlNode(requestElement, "Name");
            if (!isOnlineEdition)
            {
                // Only the desktop edition reads IsActive, and the text is converted with
                // TextToBoolean.
                IsActive = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, "IsActive"));
            }
            // ParentRef is read twice, once for its key text and once for its ListID.
            // SerializeQBPayload writes both values back into a single ParentRef.
            ParentCustomerKey = Utility.ReadQBXmlRefNode(requestElement, "ParentRef");
            ParentListID = Utility.ReadQBXmlRefNodeListID(requestElement, "ParentRef");
            CompanyName = Utility.ReadQBXmlNode(requestElement, "CompanyName");
            Salutation = Utility.ReadQBXmlNode(requestElement, "Salutation");
            FirstName = Utility.ReadQBXmlNode(requestElement, "FirstName");
            MiddleName = Utility.ReadQBXmlNode(requestElement, "MiddleName");
            LastName = Utility.ReadQBXmlNode(requestElement, "LastName");
            // Each address reads its own sub-element. The version and edition flag are passed
            // through unchanged.
            BillAddress.ReadXml(requestElement, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.ReadXml(requestElement, "ShipAddress", qbXmlVersion, isOnlineEdition);
            Phone = Utility.ReadQBXmlNode(requestElement, "Phone");
            AltPhone = Utility.ReadQBXmlNode(requestElement, "AltPhone");
            Fax = Utility.ReadQBXmlNode(requestElement, "Fax");
            Email = Utility.ReadQBXmlNode(requestElement, "Email");
            // Contact, AltContact and CustomerTypeRef are read only for the desktop edition.
            // Online they keep their earlier values.
            if (!isOnlineEdition)
            {
                Contact = Utility.ReadQBXmlNode(requestElement, "Contact");
                AltContact = Utility.ReadQBXmlNode(requestElement, "AltContact");
                CustomerTypeKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerTypeRef");
            }
            TermsKey = Utility.ReadQBXmlRefNode(requestElement, "TermsRef");
            if (!isOnlineEdition)
            {
                SalesRepKey = Utility.ReadQBXmlRefNode(requestElement, "SalesRepRef");
                SalesTaxCodeKey = Utility.ReadQBXmlRefNode(requestElement, "SalesTaxCodeRef");
                ItemSalesTaxKey = Utility.ReadQBXmlRefNode(requestElement, "ItemSalesTaxRef");
            }
            // For the online edition the ResaleNumber tag is read into AccountNumber. This matches
            // SerializeQBPayload, which writes AccountNumber under ResaleNumber online.
            if (!isOnlineEdition)
            {
                ResaleNumber = Utility.ReadQBXmlNode(requestElement, "ResaleNumber");
            }
            else
            {
                AccountNumber = Utility.ReadQBXmlNode(requestElement, "ResaleNumber");
            }
            ResaleNumber = Utility.ReadQBXmlNode(requestElement, "ResaleNumber");
            if (!isOnlineEdition)
            {
                AccountNumber = Utility.ReadQBXmlNode(requestElement, "AccountNumber");
                PaymentMethodKey = Utility.ReadQBXmlRefNode(requestElement, "PreferredPaymentMethodRef");
                try
                {
                    // Enum.Parse throws on missing, empty or unrecognised text, and the catch
                    // turns any such failure into JobStatus.None. Without ignoreCase the match is
                    // case-sensitive, so text that differs from a member name only in case also
                    // ends up None.
                    JobStatus = (JobStatus) Enum.Parse(typeof(JobStatus), Utility.ReadQBXmlNode(requestElement, "JobStatus"));
                }
                catch (Exception)
                {
                    JobStatus = JobStatus.None;
                }
                // The three job dates stay nullable, so a missing date is stored as whatever
                // TextToDateTime returns for it rather than forcing a value.
                JobStartDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "JobStartDate"));
                JobProjectedEndDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "JobProjectedEndDate"));
                JobEndDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "JobEndDate"));
                JobDesc = Utility.ReadQBXmlNode(requestElement, "JobDesc");
                JobTypeKey = Utility.ReadQBXmlRefNode(requestElement, "JobTypeRef");
                Notes = Utility.ReadQBXmlNode(requestElement, "Notes");
                PriceLevelKey = Utility.ReadQBXmlRefNode(requestElement, "PriceLevelRef");
            }
        }

        /// <summary>
        /// Serialize this instance
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // The key is written first. Each later call appends after the previous element, so the
            // order of these calls is the element order in the request, and moving one moves its
            // element.
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
            // The limit depends on the edition. A 60-character name is passed with limit 100
            // online and so stays whole, but it is passed with limit 41 for desktop.
            Utility.WriteQBXmlNode(doc, request, "Name", Utility.TruncateString(CustomerName, isOnlineEdition ? 100 : 41));
            if (!isOnlineEdition)
            {
                // IsActive is written as the literal text "true" or "false", and only for the
                // desktop edition.
                Utility.WriteQBXmlNode(doc, request, "IsActive", IsActive ? "true" : "false");
            }
            // Key and ListID go into one ParentRef element, the same pair DeserializeQBPayload
            // read separately.
            Utility.WriteQBXmlRefNode(doc, request, "ParentRef", ParentCustomerKey, ParentListID);
            // CompanyName is limited to 50 online and 41 on desktop. MiddleName below is 25 online
            // but only 5 on desktop.
            Utility.WriteQBXmlNode(doc, request, "CompanyName", Utility.TruncateString(CompanyName, isOnlineEdition ? 50 : 41));
            Utility.WriteQBXmlNode(doc, request, "Salutation", Utility.TruncateString(Salutation, 15));
            Utility.WriteQBXmlNode(doc, request, "FirstName", Utility.TruncateString(FirstName, 25));
            Utility.WriteQBXmlNode(doc, request, "MiddleName", Utility.TruncateString(MiddleName, isOnlineEdition ? 25 : 5));
            Utility.WriteQBXmlNode(doc, request, "LastName", Utility.TruncateString(LastName, 25));
            BillAddress.WriteXml(doc, request, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.WriteXml(doc, request, "ShipAddress", qbXmlVersion, isOnlineEdition);
            // The phone and fax limits (21) are the same for both editions. Email's limit is 100
            // online and 1023 on desktop.
            Utility.WriteQBXmlNode(doc, request, "Phone", Utility.TruncateString(Phone, 21));
            Utility.WriteQBXmlNode(doc, request, "AltPhone", Utility.TruncateString(AltPhone, 21));
            Utility.WriteQBXmlNode(doc, request, "Fax", Utility.TruncateString(Fax, 21));
            Utility.WriteQBXmlNode(doc, request, "Email", Utility.TruncateString(Email, isOnlineEdition ? 100 : 1023));
            // These fields are written only for desktop, mirroring the desktop-only reads in
            // DeserializeQBPayload.
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, "Contact", Utility.TruncateString(Contact, 41));
                Utility.WriteQBXmlNode(doc, request, "AltContact", Utility.TruncateString(AltContact, 41));
                Utility.WriteQBXmlRefNode(doc, request, "CustomerTypeRef", Utility.TruncateString(CustomerTypeKey, 159));
            }
            // Terms is the only ref written for both editions here, with limit 100 online and 31
            // on desktop.
            Utility.WriteQBXmlRefNode(doc, request, "TermsRef", Utility.TruncateString(TermsKey, isOnlineEdition ? 100 : 31));
            if (!isOnlineEdition)
            {
                // SalesRepRef is cut to 5 and SalesTaxCodeRef to 3. ItemSalesTaxKey is passed
                // untruncated.
                Utility.WriteQBXmlRefNode(doc, request, "SalesRepRef", Utility.TruncateString(SalesRepKey, 5));
                Utility.WriteQBXmlRefNode(doc, request, "SalesTaxCodeRef", Utility.TruncateString(SalesTaxCodeKey, 3));
                Utility.WriteQBXmlRefNode(doc, request, "ItemSalesTaxRef", ItemSalesTaxKey);
            }
            // The ResaleNumber tag carries ResaleNumber (limit 15) on desktop but AccountNumber
            // (limit 16) online. This is the reverse of the mapping in DeserializeQBPayload.
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, "ResaleNumber", Utility.TruncateString(ResaleNumber, 15));
            }
            else
            {
                Utility.WriteQBXmlNode(doc, request, "ResaleNumber", Utility.TruncateString(AccountNumber, 16));
            }
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, "AccountNumber", Utility.TruncateString(AccountNumber, 99));
                Utility.WriteQBXmlRefNode(doc, request, "PreferredPaymentMethodRef", Utility.TruncateString(PaymentMethodKey, 31));
                // ToString writes the member name, which Enum.Parse in DeserializeQBPayload
                // accepts when it is read back. A status of None is written as "None".
                Utility.WriteQBXmlNode(doc, request, "JobStatus", JobStatus.ToString());
                // Dates go through ToQBDate as nullable values, so an unset job date is still
                // passed on to WriteQBXmlNode.
                Utility.WriteQBXmlNode(doc, request, "JobStartDate", Utility.ToQBDate(JobStartDate));
                Utility.WriteQBXmlNode(doc, request, "JobProjectedEndDate", Utility.ToQBDate(JobProjectedEndDate));
                Utility.WriteQBXmlNode(doc, request, "JobEndDate", Utility.ToQBDate(JobEndDate));
                Utility.WriteQBXmlNode(doc, request, "JobDesc", Utility.TruncateString(JobDesc, 99));
                Utility.WriteQBXmlRefNode(doc, request, "JobTypeRef", Utility.TruncateString(JobTypeKey, 159));
                // Notes is given the largest limit in this class (4095), and it is written only
                // for desktop.
                Utility.WriteQBXmlNode(doc, request, "Notes", Utility.TruncateString(Notes, 4095));
                Utility.WriteQBXmlRefNode(doc, request, "PriceLevelRef", Utility.TruncateString(PriceLevelKey, 31));
            }
        }
    }
}
