/*
 * Represents a vendor record and converts it to and from the qbXML payload of its messages.
 * Reading takes each field as text, with the address delegated to the Address type. Writing
 * truncates most text fields to a length that depends on whether the session is the online
 * edition, so the same object can be sent to either edition.
 */
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// A QuickBooks vendor (VendorAdd, VendorMod, VendorRet).
    /// </summary>
    public class QuickBooksVendor : QuickBooksEntityBase
    {
        /// <summary>
        /// Readonly and exposed without a setter, so callers fill the existing Address in place
        /// rather than replacing it.
        /// </summary>
        private readonly Address _vendorAddress = new Address();

        public QuickBooksVendor()
        {
            MessagePrefix = "Vendor";
            // Key is read first on deserialization and written first on serialization, ahead of
            // every other field.
            Key = new EntityKey();
        }

        public string Name { get; set; }

        public string CompanyName { get; set; }

        public string LastName { get; set; }

        public Address VendorAddress
        {
            get { return _vendorAddress; }
        }

        public string Phone { get; set; }

        public string AltPhone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Contact { get; set; }

        public string AltContact { get; set; }

        public string NameOnCheck { get; set; }

        public string AccountNumber { get; set; }

        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            Key.ReadXml(requestElement);
            Name = Utility.ReadQBXmlNode(requestElement, "Name");
            CompanyName = Utility.ReadQBXmlNode(requestElement, "CompanyName");
            LastName = Utility.ReadQBXmlNode(requestElement, "LastName");
            // The address child is read with the session's version and edition, matching how
            // WriteXml writes it out.
            VendorAddress.ReadXml(requestElement, "VendorAddress", qbXmlVersion, isOnlineEdition);
            Phone = Utility.ReadQBXmlNode(requestElement, "Phone");
            AltPhone = Utility.ReadQBXmlNode(requestElement, "AltPhone");
            Fax = Utility.ReadQBXmlNode(requestElement, "Fax");
            Email = Utility.ReadQBXmlNode(requestElement, "Email");
            Contact = Utility.ReadQBXmlNode(requestElement, "Contact");
            AltContact = Utility.ReadQBXmlNode(requestElement, "AltContact");
            NameOnCheck = Utility.ReadQBXmlNode(requestElement, "NameOnCheck");
            AccountNumber = Utility.ReadQBXmlNode(requestElement, "AccountNumber");
        }

        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
            // Limits differ by edition: a 60-character name is cut to 41 characters for desktop
            // and kept whole for online, where the limit is 100.
            Utility.WriteQBXmlNode(doc, request, "Name", Utility.TruncateString(Name, isOnlineEdition ? 100 : 41));
            // Company name follows the same rule, 50 characters online and 41 on desktop.
            Utility.WriteQBXmlNode(doc, request, "CompanyName", Utility.TruncateString(CompanyName, isOnlineEdition ? 50 : 41));
            Utility.WriteQBXmlNode(doc, request, "LastName", Utility.TruncateString(LastName, 25));
            VendorAddress.WriteXml(doc, request, "VendorAddress", qbXmlVersion, isOnlineEdition);
            Utility.WriteQBXmlNode(doc, request, "Phone", Utility.TruncateString(Phone, 21));
            Utility.WriteQBXmlNode(doc, request, "AltPhone", Utility.TruncateString(AltPhone, 21));
            Utility.WriteQBXmlNode(doc, request, "Fax", Utility.TruncateString(Fax, 21));
            // Email allows 1023 characters on desktop but only 100 online, so a long address list
            // may be cut when sent to the online edition.
            Utility.WriteQBXmlNode(doc, request, "Email", Utility.TruncateString(Email, isOnlineEdition ? 100 : 1023));
            Utility.WriteQBXmlNode(doc, request, "Contact", Utility.TruncateString(Contact, 41));
            Utility.WriteQBXmlNode(doc, request, "AltContact", Utility.TruncateString(AltContact, 41));
            Utility.WriteQBXmlNode(doc, request, "NameOnCheck", Utility.TruncateString(NameOnCheck, 41));
            // Fields from LastName down use fixed limits that do not depend on the edition.
            Utility.WriteQBXmlNode(doc, request, "AccountNumber", Utility.TruncateString(AccountNumber, 99));
        }
    }
}
