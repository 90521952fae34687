/*
 * Carries a repair facility id, a worker id and a clock-in date as an mt1911Request message. The
 * constructor goes through the private setters, which call Asserter.AssertIsNotNull. ReadXml
 * assigns the backing fields directly and so skips those setters. WriteXml writes the elements in
 * the order facility, worker, date, and ReadXml must consume them in that same order.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT1911

   <mt1911Request>
 	    <repairFacilityID></repairFacilityID>
 	    <workerID></workerID>
 	    <clockInDate></clockInDate>
    </mt1911Request>
 
   MT1911Response - WorkerPersonnelStatus
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT1911Request : XmlConvertableBase
    {
        #region Properties
        /// <summary>
        /// The private setters are reached only from the three-argument constructor; nothing else
        /// in the class calls them.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            private set 
            {
            	Asserter.AssertIsNotNull("RepairFacilityID",value);
            	_repairFacilityID = value; 
            
            }
        }
        public int WorkerID          
        {
            get { return _workerID; }
            private set 
            {
            	Asserter.AssertIsNotNull("WorkerID",value);
            	_workerID = value; 
            
            }
        }
        public DateTime ClockInDate        
        {
            get { return _clockInDate; }
            private set 
            {
            	Asserter.AssertIsNotNull("ClockInDate",value);
            	_clockInDate = value; 
            
            }
        }
        #endregion
        #region Construction
        public MT1911Request ()
        { }
        /// <summary>
        /// Each assignment goes through its asserting setter, in the same order the XML elements
        /// are written.
        /// </summary>
        public MT1911Request (int repairFacilityID, int workerID, DateTime clockInDate)
        {
            RepairFacilityID    = repairFacilityID;
            WorkerID            = workerID;
            ClockInDate         = clockInDate;
        }
        #endregion
        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Assigns the backing fields directly rather than the properties, so the setter
            // assertions do not run while deserializing.
            _repairFacilityID   = XmlUtility.ReadRequiredElementAsInt32 (xmlReader, XmlTag.RepairFacilityID );
            _workerID           = XmlUtility.ReadRequiredElementAsInt32 (xmlReader, XmlTag.WorkerID    );
            _clockInDate        = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDate);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID,         _workerID);
            // Passes XmlDateTimeSerializationMode.Unspecified, so no local or UTC conversion is
            // requested for the date. The two id elements use the overloads that take no mode.
            XmlUtility.WriteRequiredElement(xmlWriter,XmlTag.ClockInDate, _clockInDate,XmlDateTimeSerializationMode.Unspecified );
        }
        #endregion
        #region Data Elements

        /// <summary>
        /// Backing fields shared by the property setters and by both XML methods; the XML methods
        /// bypass the setters.
        /// </summary>
        private int _repairFacilityID;
        private int _workerID;
        private DateTime _clockInDate;

        private sealed class XmlTag
        {
            public const string Root                = "mt1911Request";
            public const string RepairFacilityID    = "repairFacilityID";
            public const string WorkerID            = "workerID";
            public const string ClockInDate         = "clockInDate";
        }
        #endregion
    }
}
