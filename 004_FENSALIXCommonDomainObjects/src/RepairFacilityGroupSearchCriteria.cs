/*
 * Holds the single name filter for repair-facility group searches and maps it to and from a
 * <repairFacilityGroupSearchCriteria> element.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairFacilityGroupSearchCriteria : XmlConvertableBase
    {
        #region Types

        private static class XmlTag
        {
            public const string Root = "repairFacilityGroupSearchCriteria";
            public const string Name = "name";
        }

        #endregion

        #region Properties

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region XmlConvertableBase Implementations

        /// <summary>
        /// Name is read and written with the required-element helpers, unlike the optional filters
        /// in the other criteria classes here, and its setter applies no check of its own.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _name = xmlReader.ReadRequiredElement(XmlTag.Name);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Name, _name);
        }

        #endregion
    }
}
