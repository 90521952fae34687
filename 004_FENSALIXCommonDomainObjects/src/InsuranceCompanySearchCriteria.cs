/*
 * Carries insurance-company search filters and converts them to and from an
 * <insuranceCompanySearchCriteria> XML element. Both filters are optional: ReadXml fills the
 * backing fields from the optional name and isActive elements, and WriteXml emits them in that
 * same order.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InsuranceCompanySearchCriteria : XmlConvertableBase
    {       
        #region Types            
        private static class XmlTag
        {
            public const string Root = "insuranceCompanySearchCriteria";
            public const string Name = "name";
            public const string IsActive = "isActive";
        }
        #endregion                               
                                
        #region Properties
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Nullable, so a null value is a third state apart from true and false; it is read with
        /// ReadOptionalElementAsBoolean and written with the optional-element writer.
        /// </summary>
        private bool? _isActive;
        public bool? IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region XmlConvertableBase Implementations

        public override void ReadXml(XmlReader xmlReader)        
        {            
            _name = xmlReader.ReadOptionalElement(XmlTag.Name);
            _isActive = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsActive);
        }                       
                        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.Name, _name);
            xmlWriter.WriteOptionalElement(XmlTag.IsActive, _isActive);
        }
        #endregion
    }    
}
