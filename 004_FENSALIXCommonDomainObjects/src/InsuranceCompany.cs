/*
 * Describes an insurance company by code, name, NICB code and primary code. It is identified by
 * its code and shown by its name. Where a constructor takes a code or name, it checks code length
 * 1 to 4 and name length 1 to 100. The properties can only be set inside the class. XML carries
 * code and name as required elements and nicbCode as optional, in that order for both read and
 * write.
 */
using System.Diagnostics;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Patterns;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InsuranceCompany : XmlConvertableBase, IIdentifiable
    {
        public InsuranceCompany()
        {
        }

        /// <summary>
        /// Copies all four properties from another instance; a null argument throws on the first
        /// property access.
        /// </summary>
        public InsuranceCompany( InsuranceCompany insuranceCompany )
        {
            Code = insuranceCompany.Code;
            Name = insuranceCompany.Name;
            NicbCode = insuranceCompany.NicbCode;
            PrimaryCode = insuranceCompany.PrimaryCode;
        }

        /// <summary>
        /// This form leaves Code null, so Identifier is null too.
        /// </summary>
        public InsuranceCompany( string name )
        {
            Asserter.AssertIsValidString( "name", name, 1, 100, false );
            Name = name;
        }

        public InsuranceCompany( string code, string name, string nicbCode )
        {
            Asserter.AssertIsValidString( "code", code, 1, 4, false );
            Asserter.AssertIsValidString( "name", name, 1, 100, false );

            Code = code;
            Name = name;
            NicbCode = nicbCode;
        }

        /// <summary>
        /// Runs the three-argument checks first, then adds the primary code, which is not
        /// validated.
        /// </summary>
        public InsuranceCompany( string code, string name, string nicbCode, string primaryCode ) : this( code, name, nicbCode )
        {
            PrimaryCode = primaryCode;
        }

        public string Code { get; private set; }
        public string Name { get; private set; }
        public string NicbCode { get; private set; }
        public string PrimaryCode { get; private set; }

        public override string ToString()
        {
            return Name;
        }

        public string Identifier
        {
            get { return Code; }
        }

        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Sets the properties directly, so the constructors' length checks do not apply to values
        /// read here.
        /// </summary>
        public override void ReadXml( XmlReader xmlReader )
        {
            Code = xmlReader.ReadRequiredElement( XmlTag.Code );
            Name = xmlReader.ReadRequiredElement( XmlTag.Name );
            NicbCode = xmlReader.ReadOptionalElement( XmlTag.NicbCode );
        }

        public override void WriteXml( XmlWriter xmlWriter )
        {
            xmlWriter.WriteRequiredElement( XmlTag.Code, Code );
            xmlWriter.WriteRequiredElement( XmlTag.Name, Name );
            xmlWriter.WriteOptionalElement( XmlTag.NicbCode, NicbCode );
        }

        private static class XmlTag
        {
            public const string Root = "insuranceCompany";
            public const string Code = "code";
            public const string Name = "name";
            public const string NicbCode = "nicbCode";
        }
    }
}
