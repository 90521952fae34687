/*
 * Carries a work hours type name, a source repair facility ID and a list of destination facility
 * IDs, and converts them to and from XML. The two scalar values are written as named elements,
 * followed by the destination list through the collection converter's overload that takes no tag
 * names. ReadXml reads them back in that order into the list the constructors create.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
 
    /// <summary>
    /// MT2640 Request
    /// </summary>
    public sealed class MT2640Request : XmlConvertableBase
    {
        private string _workHoursTypeName;
        private int _sourceRepairFacilityID;
        private List<int> _destRepairFacilityIDs;

        public MT2640Request()
        {
            // Starts with an empty list so that ReadXml has a list to fill.
            _destRepairFacilityIDs = new List<int>();
        }

        public MT2640Request( 
            string workHoursTypeName,
            int sourceRepairFacilityID,
            IList<int> destRepairFacilityIDs )
        {
            _workHoursTypeName = workHoursTypeName;
            _sourceRepairFacilityID = sourceRepairFacilityID;
            // Copies the given IDs, so later changes to the caller's list do not reach this
            // request; a null argument makes the List constructor throw.
            _destRepairFacilityIDs = new List<int>( destRepairFacilityIDs );
        }
 
        public string WorkHoursTypeName 
        { 
            get
            {
                return _workHoursTypeName;
            }
        }

        public int SourceRepairFacilityID 
        {
            get
            {
                return _sourceRepairFacilityID;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so callers can change the IDs this request will write.
        /// </summary>
        public List<int> DestRepairFacilityIDs
        {
            get
            {
                return _destRepairFacilityIDs;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml( System.Xml.XmlReader xmlReader )
        {
            _workHoursTypeName = xmlReader.ReadRequiredElement(XmlTag.WorkHoursTypeName);
            _sourceRepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.SourceRepairFacilityID);
            
            // Fills the list created by the constructor; like WriteXml, it uses the overload that
            // takes no tag names.
            CollectionXmlConverter.ReadFullXml(xmlReader, _destRepairFacilityIDs);
        }

        public override void WriteXml( System.Xml.XmlWriter xmlWriter )
        {
            xmlWriter.WriteRequiredElement(XmlTag.WorkHoursTypeName, _workHoursTypeName);
            xmlWriter.WriteRequiredElement(XmlTag.SourceRepairFacilityID, _sourceRepairFacilityID);

            CollectionXmlConverter.WriteFullXml(xmlWriter, _destRepairFacilityIDs);
        }

        #region XmlTag
        /// <summary>
        /// Xml Tags used for serialization
        /// </summary>
        class XmlTag
        {
           
            /// <summary>Xml Root Element Tag</summary>
            public const string Root = "mT2640Request";
            /// <summary>Xml Element Tag :: WorkHoursTypeName</summary>
            public const string WorkHoursTypeName = "workHoursTypeName";
            /// <summary>Xml Element Tag :: SourceRepairFacilityID</summary>
            public const string SourceRepairFacilityID = "sourceRepairFacilityID";
 
        }
        #endregion
    }
}
