/*
 * Answers with an update result and, on success, a repair order and location information. It also
 * carries an optional normalized-assignment message, a duplicate-claim flag and optional
 * additional assignment information. The XML layout depends on the version number: the duplicate
 * flag appears from version 14 and the additional information from version 38, and the nested
 * objects receive the same version. The RepairOrder and LocationInformation setters reject null,
 * so the non-success branch of ReadXml writes the backing fields directly to store null. Elements
 * go in the order result, payload, message, flag, additional information on both read and write.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0328Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Backing fields: WriteXml reads them directly, and ReadXml's non-success branch clears
        /// them without going through the null-rejecting setters.
        /// </summary>
        RepairOrder _repairOrder;
        LocationInformation _locationInformation;

        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0328Response()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Only DataHasBeenModified is allowed. The payload fields stay null, and WriteXml skips
        /// them because the result is not Success.
        /// </summary>
        public MT0328Response(UpdateResult updateResult)
        {
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "Invalid UpdateResult detected.");
            UpdateResult = updateResult;
        }


        /// <summary>
        /// The property setters assert that repairOrder and locationInformation are non-null, so a
        /// Success response cannot be built without both; the message is not checked and may be
        /// null.
        /// </summary>
        public MT0328Response(RepairOrder repairOrder, LocationInformation locationInformation,
            string assignmentNormalizedMessage, bool duplicateClaimDetected)
        {
            UpdateResult = UpdateResult.Success;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
            AssignmentNormalizedMessage = assignmentNormalizedMessage;
            DuplicateClaimDetected = duplicateClaimDetected;
        }

        #endregion

        #region Properties

        public UpdateResult UpdateResult { get; private set; }

        public string AssignmentNormalizedMessage { get; private set; }

        public bool DuplicateClaimDetected { get; private set; }

        /// <summary>
        /// Unlike the other properties this one has a public setter, so callers attach it after
        /// construction. It is written only when non-null and the version is 38 or above.
        /// </summary>
        public AdditionalAssignmentInformation AdditionalAssignmentInformation { get; set; }

        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }

        public LocationInformation LocationInformation
        {
            get { return _locationInformation; }
            private set
            {
                Asserter.AssertIsNotNull("LocationInformation", value);
                _locationInformation = value;
            }
        }
        #endregion

        #region XmlVersionConvertableBase Members

        private static class XmlTag
        {
            public const string Root = "mT0328Response";
            public const string UpdateResult = "updateResult";
            public const string AssignmentNormalizedMessage = "assignmentNormalizedMessage";
            public const string DuplicateClaimDetected = "duplicateClaimDetected";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Only a Success result is followed by the two nested objects; they are created fresh
            // and read with the same version number.
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            if (UpdateResult == UpdateResult.Success)
            {
                RepairOrder = (RepairOrder)new RepairOrder().ReadFullXml(xmlReader, versionNumber);
                LocationInformation = (LocationInformation)new LocationInformation().ReadFullXml(xmlReader, versionNumber);
            }
            else
            {
                _repairOrder = null;
                _locationInformation = null;
            }
            // The message is read for every version and every result, after the payload when there
            // is one.
            AssignmentNormalizedMessage = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssignmentNormalizedMessage);
            // The duplicate flag is read from version 14 on, as WriteXml writes it.
            if (versionNumber >= 14)
            {
                // Below version 14 the flag keeps its current value, which is false on a freshly
                // constructed instance.
                DuplicateClaimDetected = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.DuplicateClaimDetected);
            }
            // This part is optional on read: it is taken only when the reader is on its root tag,
            // which WriteXml produces only for version 38 and later with a non-null value.
            if (xmlReader.Name == AdditionalAssignmentInformation.XmlRootTag)
            {
                AdditionalAssignmentInformation = (AdditionalAssignmentInformation)new AdditionalAssignmentInformation().ReadFullXml(xmlReader, versionNumber);
            }
        }
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            if (UpdateResult == UpdateResult.Success)
            {
                // Guards a Success result whose fields were never set before they are dereferenced
                // below.
                Asserter.AssertIsNotNull("RepairOrder", _repairOrder);
                Asserter.AssertIsNotNull("LocationInformation", _locationInformation);
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
                _locationInformation.WriteFullXml(xmlWriter, versionNumber);
            }
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignmentNormalizedMessage,
                AssignmentNormalizedMessage);
            // The helper receives the current version and the threshold 14, and ReadXml reads the
            // flag under the same threshold, so the two numbers must change together.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.DuplicateClaimDetected, 
                versionNumber, 14, DuplicateClaimDetected);
            // For version 37 or lower this information is left out of the output even when it is
            // set.
            if ((AdditionalAssignmentInformation != null) && (versionNumber >= 38))
            {
                AdditionalAssignmentInformation.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion
    }
}
