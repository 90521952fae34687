/*
 * Carries a repair order id, a WorkerTask and an optional change reason as a versioned
 * mt2461Request. The version number given to ReadXml and WriteXml is passed on to the WorkerTask,
 * so the nested task follows the same version as the message. Elements appear in the order id,
 * task, reason, and both methods keep that order.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************ 
Message Type: MT2461

   <mt2461Request>		
 	    <repairOrderID></repairOrderID>
 	    <!-- MT2431.WorkerTask - XML representation of the task-->
    </mt2461Request>
 
 MT2461Response - IAllTasksHandler.TaskCompletedResult
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT2461Request : XmlVersionConvertableBase
    {
        #region Construction
        public MT2461Request () { }
        /// <summary>
        /// Stores the three values in fields exposed through read-only properties; only this
        /// constructor and ReadXml set them.
        /// </summary>
        public MT2461Request (long repairOrderID,WorkerTask vehicleOutTask, string vehicleOutChangeReason)
        { 
            _repairOrderID      = repairOrderID ;
            _vehicleOutTask     = vehicleOutTask; 
            _vehicleOutChangeReason  = vehicleOutChangeReason;
        }
        #endregion

        #region Properties
        public  long            RepairOrderID   { get { return _repairOrderID; } }
        public  WorkerTask      VehicleOutTask  { get { return _vehicleOutTask; } }
        public  string          VehicleOutChangeReason { get { return _vehicleOutChangeReason; } }
        #endregion  

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _repairOrderID = XmlUtility.ReadRequiredElementAsInt64 (xmlReader,  XmlTag.RepairOrderID);
            // A new WorkerTask fills itself from the reader, which must by then be positioned at
            // the task's root element, right after repairOrderID.
            _vehicleOutTask = new WorkerTask();
            _vehicleOutTask.ReadFullXml(xmlReader, versionNumber);
            // Read last, so any vehicleOutChangeReason element must follow the task's closing tag.
            _vehicleOutChangeReason = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleOutChangeReason);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, _repairOrderID);
            // Needs a task to be present, which only the three-argument constructor or ReadXml
            // supplies; the default constructor leaves it unset.
            _vehicleOutTask.WriteFullXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutChangeReason, _vehicleOutChangeReason);
        }
        #endregion

        #region Data Elements
        /// <summary>
        /// Backing fields with no writer other than the constructor and ReadXml.
        /// </summary>
        long                _repairOrderID ;
        WorkerTask          _vehicleOutTask;
        string              _vehicleOutChangeReason;

        private sealed class XmlTag
        {
            public const string Root                = "mt2461Request";
            public const string RepairOrderID       = "repairOrderID";
            public const string VehicleOutChangeReason  = "vehicleOutChangeReason";
        }
        #endregion
    }
}
