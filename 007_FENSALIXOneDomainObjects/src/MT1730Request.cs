namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to get an appraiser's pay period.
    /// </summary>
    public sealed class MT1730Request : XmlConvertableBase
    {
        /// <summary>
        /// The tag names here are the XML contract and must match the server.
        /// </summary>
        private sealed class XmlTag
        {
           public const string Root = "mt1730Request";
           public const string RepairFacilityID = "repairFacilityID";
        }

        #region Data members...
        
        /// <summary>
        /// Repair facility ID.
        /// </summary>
        private Int32 _repairFacilityID;
        
        /// <summary>
        /// Recurrent info for the appraiser.
        /// </summary>
        private TimePeriodRecurrenceInfo _recurrenceInfo;
       
        #endregion

        /// <summary>
        /// The parameterless constructor leaves _recurrenceInfo null until ReadXml creates it.
        /// </summary>
        public MT1730Request()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="repairFacilityID"> the ID of the repairfacility related to the pay period </param>
        /// <param name="recurrenceInfo"> the normal office pay period recurrence info </param>
        public MT1730Request(int repairFacilityID, TimePeriodRecurrenceInfo recurrenceInfo)
        {
            _repairFacilityID = repairFacilityID;
            _recurrenceInfo = recurrenceInfo;
        }

        #region Data properties...

        /// <summary>
        /// Gets the  repairfacility ID.
        /// </summary>
        /// <value>
        /// The ID of the repairfacility related to the pay period.
        /// </value>
        public Int32 RepairFacilityID
        {
            get { return _repairFacilityID; }
        }

        /// <summary>
        /// Gets the recurrence info for the appraiser.
        /// </summary>
        public TimePeriodRecurrenceInfo RecurrenceInfo
        {
            get { return _recurrenceInfo; }
        }

        #endregion

        #region XML Reading

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The facility ID must come before the nested recurrence element, because WriteXml
            // emits them in that order.
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // A fresh recurrence object is created on every read, so any earlier value is replaced
            // rather than merged.
            _recurrenceInfo = new TimePeriodRecurrenceInfo();
            // The nested object reads its own root element and contents from the current reader
            // position.
            _recurrenceInfo.ReadFullXml(xmlReader);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            // The nested object writes its own root element, which is what ReadFullXml expects on
            // the reading side.
            _recurrenceInfo.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
