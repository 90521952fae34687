/*
 * Wraps a DispatchSearchCriteria with an optional ID and name so it can be stored and exchanged as
 * XML under the dispatchSearchCriteriaRecord element. The ID and name elements come first. The
 * nested criteria then writes its own elements into the same parent, and ReadXml consumes them in
 * that order.
 */
using FENSALIX.Framework;
using System;
using System.Xml;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// DispatchSavedSearchCriteria is a named search a user has saved for dispatch   
    /// </summary>
    public class DispatchSavedSearchCriteria : XmlVersionConvertableBase
    {
        #region |  Construction

        public DispatchSavedSearchCriteria()
            : base()
        {    }

       

        #endregion
        #region | Data Members

        public Int32? ID { get; set; }

        public string Name { get; set; }

        public DispatchSearchCriteria SearchCriteria { get; set; }

        #endregion

        #region | Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root;  }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.SearchCriteriaID);
            
            this.Name = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchCriteriaName);
            
            // A new criteria object is created on every read, replacing any previous one, and then
            // reads its elements from the same reader and version.
            SearchCriteria = new DispatchSearchCriteria();
            SearchCriteria.ReadXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchCriteriaID, this.ID);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchCriteriaName, this.Name);

            // SearchCriteria must be set before writing; a null value throws
            // NullReferenceException here.
            SearchCriteria.WriteXml(xmlWriter, versionNumber);
        }

        #endregion

        #region | XML Constants

        private class XmlTag
        {
            public const string Root = "dispatchSearchCriteriaRecord";

            public const string SearchCriteriaID = "searchCriteriaID";
            public const string SearchCriteriaName = "searchCriteriaName";
        }

        #endregion
    }
}
