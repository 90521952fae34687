using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The request message for updating a dispatch. It has different semantic meanings depending
    /// on the specified dispatch action.
    /// </summary>
    public sealed class MT6210Request : XmlVersionConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Used for deserialization; instances meant to be sent come from the factory methods,
        /// which set Action and MachineName.
        /// </summary>
        public MT6210Request()
        {
        }

        /// <summary>
        /// Every factory goes through here, so MachineName always holds the local machine's name,
        /// while UserID and the other fields are set by the factory.
        /// </summary>
        private MT6210Request(DispatchAction action)
        {
            this.Action = action;
            this.MachineName = EnvironmentUtility.MachineName;
        }

        #endregion

        #region Properties

        public DispatchAction Action { get; private set; }
        public Int64 DispatchID { get; private set; }
        public DispatchType? DispatchType { get; private set; }
        public Int32 UserID { get; private set; }
        public String MachineName { get; private set; }
        public Int32? CurrentRepairFacilityID { get; private set; }
        public Int32? NewRepairFacilityID { get; private set; }
        public String CarrierCode { get; private set; }
        public String ClaimNumber { get; private set; }
        public DispatchScheduleType? DispatchSchedule { get; private set; }
        public DateTime? ScheduledDateTime { get; private set; }
        public Int32? WorkerID { get; private set; }
        public DateTime? CallByDateTime { get; private set; }
        public CommPreferenceType? CommPreference { get; private set; }
        public Byte? CommPreferenceIndex { get; private set; }
        public Int32? DispatchNoteTypeID { get; private set; }
        public String DispatchNote { get; private set; }
        public Int32? PrimaryReferrerID { get; private set; }

        #endregion

        #region Public Static Factory Methods

        /// <summary>
        /// A factory method for creating a request object for the scenario where the manager wants to simply
        /// reassign the dispatch.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="dispatchType">The dispatch type.</param>
        /// <param name="currentRepairFacilityID">The current repair facility assigned to this dispatch.</param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        public static MT6210Request CreateForDirectDispatch(Int64 dispatchID,
                                                            DispatchType dispatchType,
                                                            Int32 currentRepairFacilityID,
                                                            Int32 userID,
                                                            Int32? noteTypeID,
                                                            String note)
        {
            var request = new MT6210Request(DispatchAction.DirectDispatch);
            request.CurrentRepairFacilityID = currentRepairFacilityID;
            request.DispatchID = dispatchID;
            request.DispatchType = dispatchType;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a customer has been answered the dispatched
        /// for an estimate appointment.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="dispatchType">The dispatch type.</param>
        /// <param name="currentRepairFacilityID">The current repair facility identifier.</param>
        /// <param name="scheduledDateTime">The repair facility's date and time of the appointment.</param>
        /// <param name="workerID">An optional worker identifier specifying the worker who was assigned to this dispatch.</param>
        /// <param name="commPreference">An optional CommPreferenceType, that if specified stores the commPreference type for the dispatch.
        ///     If unspecified, the system which receives the MT6210 request will attempt to get the CommPreferenceType from the customer
        ///     and/or the phone type.
        /// </param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        /// <param name="primaryReferrerID">The optional primary referrer ID to associate with the dispatch.</param>
        /// <param name="callByDateTime">The optional call-by date time.</param>
        public static MT6210Request CreateForEstimateAppt(Int64 dispatchID,
                                                          DispatchType dispatchType,
                                                          Int32 currentRepairFacilityID,
                                                          DateTime scheduledDateTime,
                                                          Int32? workerID,
                                                          CommPreferenceType? commPreference,
                                                          Byte? commPreferenceIndex,
                                                          Int32 userID,
                                                          Int32? noteTypeID,
                                                          String note,
                                                          Int32? primaryReferrerID,
                                                          DateTime? callByDateTime)
        {
            var request = new MT6210Request(DispatchAction.ScheduleEstimateAppointment);
            request.CurrentRepairFacilityID = currentRepairFacilityID;
            request.DispatchID = dispatchID;
            request.DispatchType = dispatchType;
            request.ScheduledDateTime = scheduledDateTime;
            request.DispatchSchedule = DispatchScheduleType.Estimate;
            request.WorkerID = workerID;
            request.CommPreference = commPreference;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;
            request.PrimaryReferrerID = primaryReferrerID;
            request.CallByDateTime = callByDateTime;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a customer has been answered the dispatched
        /// for an estimate appointment, but they have asked that it be performed at a different repair facility.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="dispatchType">The dispatch type.</param>
        /// <param name="currentRepairFacilityID">The current repair facility identifier.</param>
        /// <param name="newRepairFacilityID">The new repair facility where the customer has requested the dispatch be performed.</param>
        /// <param name="appointmentDateTime">The new repair facility's date and time of the appointment.</param>
        /// <param name="carrierCode">The insurance carrier code to associate with the dispatch.</param>
        /// <param name="claimNumber">The claim number to associate with the dispatch.</param>
        /// <param name="workerID">An optional specification of the worker to associate with the dispatch.</param>
        /// <param name="commPreference">An optional CommPreferenceType, that if specified stores the commPreference type for the dispatch.
        ///     If unspecified, the system which receives the MT6210 request will attempt to get the CommPreferenceType from the customer
        ///     and/or the phone type.
        /// </param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        /// <param name="primaryReferrerID">The optional primary referrer ID to associate with the dispatch.</param>
        /// <param name="callByDateTime">The optional call-by date time.</param>
        public static MT6210Request CreateForReassignedEstimateAppt(Int64 dispatchID,
                                                                    DispatchType dispatchType,
                                                                    Int32 currentRepairFacilityID,
                                                                    Int32 newRepairFacilityID,
                                                                    DateTime appointmentDateTime,
                                                                    String carrierCode,
                                                                    String claimNumber,
                                                                    Int32? workerID,
                                                                    CommPreferenceType? commPreference,
                                                                    Byte? commPreferenceIndex,
                                                                    Int32 userID,
                                                                    Int32? noteTypeID,
                                                                    String note,
                                                                    Int32? primaryReferrerID,
                                                                    DateTime? callByDateTime)
        {
            // Uses the same ScheduleEstimateAppointment action as CreateForEstimateAppt; what sets a reassignment
            // apart here is the NewRepairFacilityID, carrier code and claim number that are set.
            var request = new MT6210Request(DispatchAction.ScheduleEstimateAppointment);
            request.DispatchID = dispatchID;
            request.DispatchType = dispatchType;
            request.CurrentRepairFacilityID = currentRepairFacilityID;
            request.NewRepairFacilityID = newRepairFacilityID;
            request.CarrierCode = carrierCode;
            request.ClaimNumber = claimNumber;
            request.ScheduledDateTime = appointmentDateTime;
            request.DispatchSchedule = DispatchScheduleType.Estimate;
            request.WorkerID = workerID;
            request.CommPreference = commPreference;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;
            request.PrimaryReferrerID = primaryReferrerID;
            request.CallByDateTime = callByDateTime;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a customer has been answered the dispatched
        /// for a repair appointment.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="dispatchType">The dispatch type.</param>
        /// <param name="currentRepairFacilityID">The repair facility identifier.</param>
        /// <param name="appointmentDateTime">The repair facility's date and time of the appointment.</param>
        /// <param name="workerID">An optional specification of the worker to associate with the dispatch.</param>
        /// <param name="commPreference">An optional CommPreferenceType, that if specified stores the commPreference type for the dispatch.
        ///     If unspecified, the system which receives the MT6210 request will attempt to get the CommPreferenceType from the customer
        ///     and/or the phone type.
        /// </param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        /// <param name="primaryReferrerID">The optional primary referrer ID to associate with the dispatch.</param>
        /// <param name="callByDateTime">The optional call-by date time.</param>
        public static MT6210Request CreateForRepairAppt(Int64 dispatchID,
                                                        DispatchType dispatchType,
                                                        Int32 currentRepairFacilityID,
                                                        DateTime appointmentDateTime,
                                                        Int32? workerID,
                                                        CommPreferenceType? commPreference,
                                                        Byte? commPreferenceIndex,
                                                        Int32 userID,
                                                        Int32? noteTypeID,
                                                        String note,
                                                        Int32? primaryReferrerID,
                                                        DateTime? callByDateTime)
        {
            var request = new MT6210Request(DispatchAction.ScheduleRepairAppointment);
            request.CurrentRepairFacilityID = currentRepairFacilityID;
            request.DispatchID = dispatchID;
            request.DispatchType = dispatchType;
            request.ScheduledDateTime = appointmentDateTime;
            request.DispatchSchedule = DispatchScheduleType.Repair;
            request.WorkerID = workerID;
            request.CommPreference = commPreference;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;
            request.PrimaryReferrerID = primaryReferrerID;
            request.CallByDateTime = callByDateTime;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a customer has been answered the dispatched
        /// for an repair appointment, but they have asked that it be performed at a different repair facility.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="dispatchType">The dispatch type.</param>
        /// <param name="currentRepairFacilityID">The current repair facility identifier.</param>
        /// <param name="newRepairFacilityID">The new repair facility where the customer has requested the dispatch be performed.</param>
        /// <param name="appointmentDateTime">The new repair facility's date and time of the appointment.</param>
        /// <param name="carrierCode">The insurance carrier code to associate with the dispatch.</param>
        /// <param name="claimNumber">The claim number to associate with the dispatch.</param>
        /// <param name="workerID">An optional specification of the worker to associate with the dispatch.</param>
        /// <param name="commPreference">An optional CommPreferenceType, that if specified stores the commPreference type for the dispatch.
        ///     If unspecified, the system which receives the MT6210 request will attempt to get the CommPreferenceType from the customer
        ///     and/or the phone type.
        /// </param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        /// <param name="primaryReferrerID">The optional primary referrer ID to associate with the dispatch.</param>
        /// <param name="callByDateTime">The optional call-by date time.</param>
        public static MT6210Request CreateForReassignedRepairAppt(Int64 dispatchID,
                                                                  DispatchType dispatchType,
                                                                  Int32 currentRepairFacilityID,
                                                                  Int32 newRepairFacilityID,
                                                                  DateTime appointmentDateTime,
                                                                  String carrierCode,
                                                                  String claimNumber,
                                                                  Int32? workerID,
                                                                  CommPreferenceType? commPreference,
                                                                  Byte? commPreferenceIndex,
                                                                  Int32 userID,
                                                                  Int32? noteTypeID,
                                                                  String note,
                                                                  Int32? primaryReferrerID,
                                                                  DateTime? callByDateTime)
        {
            // Uses the same ScheduleRepairAppointment action as CreateForRepairAppt; what sets a reassignment
            // apart here is the NewRepairFacilityID, carrier code and claim number that are set.
            var request = new MT6210Request(DispatchAction.ScheduleRepairAppointment);
            request.DispatchID = dispatchID;
            request.DispatchType = dispatchType;
            request.CurrentRepairFacilityID = currentRepairFacilityID;
            request.NewRepairFacilityID = newRepairFacilityID;
            request.CarrierCode = carrierCode;
            request.ClaimNumber = claimNumber;
            request.ScheduledDateTime = appointmentDateTime;
            request.DispatchSchedule = DispatchScheduleType.Repair;
            request.WorkerID = workerID;
            request.CommPreference = commPreference;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;
            request.PrimaryReferrerID = primaryReferrerID;
            request.CallByDateTime = callByDateTime;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a note is added to the dispatch.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        /// <param name="callByDateTime">The optional call-by date time.</param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        public static MT6210Request CreateForAddedNote(Int64 dispatchID,
                                                       Int32 userID,
                                                       Int32? noteTypeID,
                                                       String note,
                                                       DateTime? callByDateTime,
                                                       Byte? commPreferenceIndex)
        {
            // Leaves DispatchType and all repair facility fields null, so they are omitted from
            // the XML.
            var request = new MT6210Request(DispatchAction.AddedNote);
            request.DispatchID = dispatchID;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;
            request.CallByDateTime = callByDateTime;
            request.CommPreferenceIndex = commPreferenceIndex;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where the customer has been called.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="callByDateTime">The updated call by date.</param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to update.</param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        public static MT6210Request CreateForCalledCustomer(Int64 dispatchID,
                                                            DateTime? callByDateTime,
                                                            Byte? commPreferenceIndex,
                                                            Int32 userID,
                                                            Int32? noteTypeID,
                                                            String note)
        {
            // Leaves DispatchType and all repair facility fields null, so they are omitted from
            // the XML.
            var request = new MT6210Request(DispatchAction.CalledCustomer);
            request.DispatchID = dispatchID;
            request.CallByDateTime = callByDateTime;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a customer could not be contacted
        /// multiple times (Business rules on the receiving end dictate when this can occur). In this event, the dispatch
        /// is considered lost.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        public static MT6210Request CreateForLostCustomer(Int64 dispatchID,
                                                          Byte? commPreferenceIndex,
                                                          Int32 userID,
                                                          Int32? noteTypeID,
                                                          String note)
        {
            // Leaves DispatchType and all repair facility fields null, so they are omitted from
            // the XML.
            var request = new MT6210Request(DispatchAction.LostCustomer);
            request.DispatchID = dispatchID;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;

            return request;
        }

        /// <summary>
        /// A factory method for creating a request object for the scenario where a repair facility needs to reassign
        /// the dispatch to a different repair facility.
        /// </summary>
        /// <param name="dispatchID">The dispatch identifier.</param>
        /// <param name="commPreferenceIndex">An optional communication preference index to control which communication contact information
        /// to send/use. If unspecified the system receiving the MT6210 request will attempt to use the customer's phone contact information.
        /// </param>
        /// <param name="userID">The user performing the update to the dispatch.</param>
        /// <param name="noteTypeID">The optional note type to associate with the note.</param>
        /// <param name="note">The optional note text to associate with the dispatch.</param>
        public static MT6210Request CreateForRequestedReassignment(Int64 dispatchID,
                                                                   Byte? commPreferenceIndex,
                                                                   Int32 userID,
                                                                   Int32? noteTypeID,
                                                                   String note)
        {
            // No new repair facility is carried; the request only marks that reassignment was
            // asked for.
            var request = new MT6210Request(DispatchAction.RequestedReassignment);
            request.DispatchID = dispatchID;
            request.CommPreferenceIndex = commPreferenceIndex;
            request.UserID = userID;
            request.DispatchNoteTypeID = noteTypeID;
            request.DispatchNote = note;

            return request;
        }

        #endregion

        #region XmlSerializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Fields are read in the order WriteXml writes them; adding a field means adding it at the
        /// same position in both methods.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Enums travel as their byte values, so renumbering a DispatchAction member changes
            // what old messages mean.
            this.Action = (DispatchAction)xmlReader.ReadRequiredElementAsByte(XmlTag.DispatchAction);
            this.DispatchID = xmlReader.ReadRequiredElementAsInt64(XmlTag.DispatchID);
            // Nullable enums go through nullable bytes so a missing element reads back as null
            // instead of the zero enum value.
            this.DispatchType = (DispatchType?)xmlReader.ReadOptionalElementAsByte(XmlTag.DispatchType);
            this.UserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.UserID);
            this.MachineName = xmlReader.ReadRequiredElement(XmlTag.MachineName);
            this.CurrentRepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.CurrentRepairFacilityID);
            this.NewRepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.NewRepairFacilityID);
            this.CarrierCode = xmlReader.ReadOptionalElement(XmlTag.CarrierCode);
            this.ClaimNumber = xmlReader.ReadOptionalElement(XmlTag.ClaimNumber);
            this.DispatchSchedule = (DispatchScheduleType?)xmlReader.ReadOptionalElementAsByte(XmlTag.DispatchSchedule);
            this.ScheduledDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ScheduledDateTime);
            this.WorkerID = xmlReader.ReadOptionalElementAsInt32(XmlTag.WorkerID);
            this.CallByDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CallByDateTime);
            this.CommPreference = (CommPreferenceType?)xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreference);
            this.CommPreferenceIndex = xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreferenceIndex);
            this.DispatchNoteTypeID = xmlReader.ReadOptionalElementAsInt32(XmlTag.DispatchNoteType);
            this.DispatchNote = xmlReader.ReadOptionalElement(XmlTag.DispatchNote);
            // Read last, so an optional element that is missing, as it is when the writer's
            // version leaves it out, reads back as null.
            this.PrimaryReferrerID = xmlReader.ReadOptionalElementAsInt32(XmlTag.PrimaryReferrerID);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.DispatchAction, (Byte)this.Action);
            xmlWriter.WriteRequiredElement(XmlTag.DispatchID, this.DispatchID);
            xmlWriter.WriteOptionalElement(XmlTag.DispatchType, (Byte?)this.DispatchType);
            xmlWriter.WriteRequiredElement(XmlTag.UserID, this.UserID);
            xmlWriter.WriteRequiredElement(XmlTag.MachineName, this.MachineName);
            xmlWriter.WriteOptionalElement(XmlTag.CurrentRepairFacilityID, this.CurrentRepairFacilityID);
            xmlWriter.WriteOptionalElement(XmlTag.NewRepairFacilityID, this.NewRepairFacilityID);
            xmlWriter.WriteOptionalElement(XmlTag.CarrierCode, this.CarrierCode);
            xmlWriter.WriteOptionalElement(XmlTag.ClaimNumber, this.ClaimNumber);
            xmlWriter.WriteOptionalElement(XmlTag.DispatchSchedule, (Byte?)this.DispatchSchedule);
            xmlWriter.WriteOptionalElement(XmlTag.ScheduledDateTime, this.ScheduledDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.WorkerID, this.WorkerID);
            xmlWriter.WriteOptionalElement(XmlTag.CallByDateTime, this.CallByDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.CommPreference, (Byte?)this.CommPreference);
            xmlWriter.WriteOptionalElement(XmlTag.CommPreferenceIndex, this.CommPreferenceIndex);
            xmlWriter.WriteOptionalElement(XmlTag.DispatchNoteType, this.DispatchNoteTypeID);
            xmlWriter.WriteOptionalElement(XmlTag.DispatchNote, this.DispatchNote);
            // Written only when the version number allows it (the call passes 40), so peers on
            // older versions never see this element.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrimaryReferrerID, versionNumber, 40, this.PrimaryReferrerID);
        }

        #endregion

        #region Xml Tag Class

        private static class XmlTag
        {
            public const String Root = "mt6210Request";
            public const String DispatchAction = "dispatchAction";
            /// <summary>
            /// The element name is spelled this way on the wire; changing it breaks messages
            /// exchanged with existing peers.
            /// </summary>
            public const String DispatchID = "disptachID";
            public const String DispatchType = "dispatchType";
            public const String CurrentRepairFacilityID = "currentRepairFacilityID";
            public const String NewRepairFacilityID = "newRepairFacilityID";
            public const String CarrierCode = "carrierCode";
            public const String ClaimNumber = "claimNumber";
            public const String DispatchSchedule = "dispatchSchedule";
            public const String ScheduledDateTime = "scheduledDateTime";
            public const String WorkerID = "workerID";
            public const String CallByDateTime = "callByDateTime";
            public const String CommPreference = "commPreference";
            public const String CommPreferenceIndex = "commPreferenceIndex";
            public const String DispatchNoteType = "dispatchNoteType";
            public const String DispatchNote = "dispatchNote";
            public const String UserID = "userID";
            public const String MachineName = "machineName";
            public const String PrimaryReferrerID = "primaryReferrerID";
        }


        #endregion
    }
}
