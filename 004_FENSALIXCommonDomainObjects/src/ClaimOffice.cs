/*
 * Represents a claim office with a code, name and insurance company code, plus a street address
 * and a phone list, and converts it to and from XML through the XmlConvertableBase overrides.
 * WriteXml emits the three optional text elements, then the address, then the phones. ReadXml
 * consumes them in that same sequence, so the two methods must be changed together.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class ClaimOffice : XmlConvertableBase
    {
        #region Declarations
        /// <summary>
        /// Element names shared by ReadXml and WriteXml; renaming one changes the XML for both the
        /// reading side and the writing side.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "claimOffice";
            public const string Code = "code";
            public const string Name = "name";
            public const string InsuranceCompanyCode = "insuranceCompanyCode";
        }
        #endregion Declarations

        #region Constructors
        /// <summary>
        /// Public No-Arg Constructor.
        /// </summary>
        public ClaimOffice()
        {
        }

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        /// <param name="code">Claim Office Code</param>
        /// <param name="name">Claim Office Name</param>
        /// <param name="insuranceCompanyCode">Carrier Code</param>
        public ClaimOffice(string code, string name, string insuranceCompanyCode)
        {
            Code = code;
            Name = name;
            InsuranceCompanyCode = insuranceCompanyCode;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Setters are private, so these values come only from the three-argument constructor or
        /// from ReadXml.
        /// </summary>
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string InsuranceCompanyCode { get; private set; }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Both fields are readonly and created with the object, so they are never null and ReadXml
        /// fills these existing instances rather than replacing them.
        /// </summary>
        public readonly ContactAddress Address = new ContactAddress(ContactAddressType.Street);
        public readonly ContactPhones Phones = new ContactPhones();
        #endregion Fields

        #region XmlConvertableBase Overriden Methods
        /// <summary>
        /// Hidden from debugger variable windows; the getter is also stepped over while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            Code = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Code);
            Name = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Name);
            InsuranceCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyCode);
            // The address and the phones follow the three text elements. Moving these calls would
            // make the reader look for elements in a different position from where WriteXml puts
            // them.
            Address.ReadFullXml(xmlReader);
            CollectionXmlConverter.ReadFullXml(xmlReader, Phones);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Code, Code);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Name, Name);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyCode, InsuranceCompanyCode);
            Address.WriteFullXml(xmlWriter);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Phones);
        }
        #endregion XmlConvertableBase Overriden Methods
    }
}
