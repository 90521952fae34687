/*
 * Represents one repair facility from a search and maps it to and from a
 * <repairFacilitySearchResult> element, using a version number. The four scalar fields come first
 * (id, repairerName, number and name), followed by the embedded Address and Phone, which serialize
 * themselves. Address receives the version number, and Phone receives the "phone" tag as its
 * prefix. Number and Name are checked in their setters, and ReadXml assigns through those setters.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairFacilitySearchResult : XmlVersionConvertableBase
    {
        #region Types            

        private static class XmlTag
        {
            public const string Root = "repairFacilitySearchResult";
            public const string ID = "id";
            public const string RepairerName = "repairerName";
            public const string Number = "number";
            public const string Name = "name";
            public const string PhonePrefix = "phone";
        }
        #endregion  
        
        #region Data Members

        /// <summary>
        /// Created once with the instance and marked readonly, so ReadXml fills the existing
        /// Address and Phone in place rather than replacing them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        public readonly ContactCountyAddress Address = new ContactCountyAddress();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        public readonly ContactPhone Phone = new ContactPhone();
        #endregion  
      
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _repairerName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _number;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;


        #endregion
        
        #region Constructors

        public RepairFacilitySearchResult()
        {
        }
        #endregion

        #region Properties

        public int? ID
        {
            [DebuggerStepThrough]
            get { return _id; }
            set { _id = value; }
        }

        public string RepairerName
        {
            [DebuggerStepThrough]
            get { return _repairerName; }
            set { _repairerName = value; }
        }

        public string Number
        {
            [DebuggerStepThrough]
            get { return _number; }
            set
            {
                // Checks the value with the bounds 0 and 50 before storing it, while Name below
                // uses 1 and 50. Because ReadXml goes through this setter, values coming from XML
                // get the same check at read time.
                Asserter.AssertIsValidString("Number", value, 0, 50, true);
                _number = value;
            }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get { return _name; }
            set
            {
                Asserter.AssertIsValidString("Name", value, 1, 50, true);
                _name = value;
            }
        }

        /// <summary>
        /// Has no backing field and is not touched by ReadXml or WriteXml, so it is not carried in
        /// the XML form.
        /// </summary>
        public string LicenseNumber { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get { return XmlTag.Root; }
        }
        #endregion

        #region XmlVersionConvertableBase Implementations

        /// <summary>
        /// ID and Number are optional, while RepairerName and Name are required. Address and Phone
        /// follow the scalars, in the same order WriteXml uses.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            RepairerName = xmlReader.ReadRequiredElement(XmlTag.RepairerName);
            Number = xmlReader.ReadOptionalElement(XmlTag.Number);
            Name = xmlReader.ReadRequiredElement(XmlTag.Name);

            Address.ReadXml(xmlReader, versionNumber);
            Phone.ReadXml(xmlReader, XmlTag.PhonePrefix);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairerName, RepairerName);
            xmlWriter.WriteOptionalElement(XmlTag.Number, Number);
            xmlWriter.WriteRequiredElement(XmlTag.Name, Name);

            Address.WriteXml(xmlWriter, versionNumber);
            Phone.WriteXml(xmlWriter, XmlTag.PhonePrefix);
        }
        #endregion

    }


}
