/*
 * Describes one location of a company: a code that identifies it, a name, a license number and
 * several external identifiers, with XML reading and writing through XmlConvertableBase. Most
 * setters are private and validate their value, and ReadXml assigns through those setters, so XML
 * input passes the same checks as constructor arguments. WriteXml writes the backing fields
 * directly in the order ReadXml expects.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    /// <summary>
    /// A structure that represents a physical location.  This is typically an auto auction site that is equipped
    /// for performing some auction-related tasks.
    /// </summary>
    [DebuggerDisplay("Location: {Code} {Name}")]
    public sealed class Location : XmlConvertableBase
    {
        #region >>> Constructors <<<

        /// <summary>
        /// Leaves every field at its default, null strings and zero IDs, for ReadXml to fill; until
        /// then Code is null.
        /// </summary>
        public Location()
        {
        }

        /// <param name="code">
        /// Unique ID for this location which can be either alphabetical or numerical.
        /// </param>
        public Location(string code, string name, string licenseNumber, 
            long externalLocationID, long externalDLCustID, string externalVantiveLocationID, string externalMailboxID)
        {
            // Each assignment goes through its property setter, so a null code or name, or a
            // string the Asserter rejects, fails here before the object can be used.
            Code = code;
            Name = name;
            LicenseNumber = licenseNumber;
            ExternalLocationID = externalLocationID;
            ExternalDLCustID = externalDLCustID;
            ExternalVantiveLocationID = externalVantiveLocationID;
            ExternalMailboxID = externalMailboxID;
        }
        #endregion

        #region >>> Properties <<<

        /// <summary>
        /// Code can be an alpha id, or a numeric id if the id is a number.
        /// </summary>
        public string Code
        {
            get { return _code; }
            // Code has no public setter, so it can't drift from the key under which Company's
            // dictionary stores this location.
            private set
            {
                Asserter.AssertIsNotNull("Code", value);
                _code = value;
            }
        }

        /// <summary>
        /// Derived from Code on every read: int.TryParse turns "1234" into 1234 and returns null
        /// for "AB12", for a value beyond the int range such as "3000000000", and for a null Code.
        /// </summary>
        public int? RepairFacilityID
        {
            get
            {
                int id;
                if (int.TryParse(Code, out id))
                {
                    return id;
                }

                return null;
            }
        }

        /// <summary>
        /// This is the common name for this location in string form.
        /// </summary>
        public string Name
        {
            get { return _name; }
            // Unlike the other setters this one is public, so Name may change after construction;
            // lookups by code are unaffected.
            set
            {
                Asserter.AssertIsNotNull("Name", value);
                _name = value;
            }
        }

        public string LicenseNumber
        {
            get { return _licenseNumber; }
            private set
            {
                // ExternalMailboxID and ExternalVantiveLocationID apply the identical check with
                // the same arguments.
                Asserter.AssertIsValidString("LicenseNumber", value, 1, 20, false);
                _licenseNumber = value;
            }
        }

        public long ExternalLocationID
        {
            get { return _externalLocationID; }
            private set
            {
                // The two long IDs accept any value, zero and negatives included, with no check.
                _externalLocationID = value;
            }
        }

        public long ExternalDLCustID
        {
            get { return _externalDLCustID; }
            private set
            {
                _externalDLCustID = value;
            }
        }

        public string ExternalMailboxID
        {
            get 
            { 
                return _externalMailboxID; 
            }
            private set
            {
                Asserter.AssertIsValidString("ExternalMailboxID", value, 1, 20, false);
                _externalMailboxID = value;
            }
        }

        public string ExternalVantiveLocationID
        {
            get
            {
                return _externalVantiveLocationID;
            }
            private set
            {
                Asserter.AssertIsValidString("ExternalVantiveLocationID", value, 1, 20, false);
                _externalVantiveLocationID = value;
            }
        }

        #endregion

        #region >>> Fields and Constants <<<
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _licenseNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _externalLocationID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _externalDLCustID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalVantiveLocationID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalMailboxID;
        #endregion

        #region >>> IXmlConvertable Methods and Members <<<

        public class XmlTag
        {
            public const string Root = "location";
            public const string Code = "code";
            public const string Name = "name";
            public const string LicenseNumber = "licenseNumber";
            public const string ExternalLocationID = "externalLocationID";
            public const string ExternalDLCustID = "externalDLCustID";
            public const string ExternalVantiveLocationID = "externalVantiveLocationID";
            public const string ExternalMailboxID = "externalMailboxID";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The order must mirror WriteXml because the reader only moves forward. A value rejected
        /// by a later setter throws after earlier properties have already been replaced, so a
        /// failed read can leave the instance partly updated.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Code);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            this.LicenseNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LicenseNumber);
            this.ExternalLocationID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ExternalLocationID);
            this.ExternalDLCustID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ExternalDLCustID);
            this.ExternalVantiveLocationID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ExternalVantiveLocationID);
            this.ExternalMailboxID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ExternalMailboxID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Uses the fields rather than the getters; keep this order identical to ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Code, _code);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, _name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LicenseNumber, _licenseNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalLocationID, _externalLocationID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalDLCustID, _externalDLCustID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalVantiveLocationID, _externalVantiveLocationID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalMailboxID, _externalMailboxID);
        }

        #endregion
    }
}
