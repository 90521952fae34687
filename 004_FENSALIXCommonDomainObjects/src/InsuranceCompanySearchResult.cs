/*
 * Holds one insurance-company row from a search and maps it to and from an
 * <insuranceCompanySearchResult> element. ReadXml and WriteXml walk the fields in the same order:
 * code, name, nicbCode, source, isActive, ID. That order differs from the order in which the
 * properties are declared. NicbCode is the only optional element, and every other element is
 * required in both directions.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InsuranceCompanySearchResult : XmlConvertableBase
    {
        #region Types            
        private static class XmlTag
        {
            public const string Root = "insuranceCompanySearchResult";
            public const string Code = "code";
            public const string Name = "name";
            public const string NicbCode = "nicbCode";
            public const string Source = "source";
            public const string IsActive = "isActive";
            /// <summary>
            /// This tag is the upper-case "ID", while the other tags in this class are lower or
            /// camel case. XML element names are case-sensitive, so both ends must use this exact
            /// spelling.
            /// </summary>
            public const string ID = "ID";
        }
        #endregion   

        #region Properties
        public string Source { get; set; }
        public int ID { get; set; }
        public bool IsActive { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string NicbCode { get; set; }

        /// <summary>
        /// Hidden from the debugger's variable view, and its getter is stepped over, because it
        /// only returns the constant root tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get { return XmlTag.Root; }
        }
        #endregion

        #region XmlConvertableBase Implementations

        public override void ReadXml(XmlReader xmlReader)        
        {
            Code = xmlReader.ReadRequiredElement(XmlTag.Code);
            Name = xmlReader.ReadRequiredElement(XmlTag.Name);
            NicbCode = xmlReader.ReadOptionalElement(XmlTag.NicbCode);
            Source = xmlReader.ReadRequiredElement(XmlTag.Source);
            IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
        }                       
                        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Code, Code);
            xmlWriter.WriteRequiredElement(XmlTag.Name, Name);
            xmlWriter.WriteOptionalElement(XmlTag.NicbCode, NicbCode);
            xmlWriter.WriteRequiredElement(XmlTag.Source, Source);
            xmlWriter.WriteRequiredElement(XmlTag.IsActive, IsActive);
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);            
        }
        #endregion
    }    
}
