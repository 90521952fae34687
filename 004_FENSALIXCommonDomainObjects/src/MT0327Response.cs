/*
 * Carries the outcome of an update as XML: the result, then the repair order and location only on
 * success, then a duplicate-claim flag from format version 3 on. The two constructors build the
 * two shapes: a DataHasBeenModified result with no payload, or a Success result with both objects.
 * ReadXml and WriteXml must handle the elements in the same order with UpdateResult first, because
 * the reader uses that value to decide whether the two nested objects follow.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public class MT0327Response : XmlVersionConvertableBase
    {
        public MT0327Response()
        {
        }

        /// <summary>
        /// Only DataHasBeenModified is accepted and any other value fails the assert. A Success
        /// result needs the payload that only the other constructor supplies.
        /// </summary>
        public MT0327Response(UpdateResult updateResult)
        {
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "Invalid UpdateResult detected.");

            this.UpdateResult = updateResult;

            // The backing fields are set directly because the RepairOrder and LocationInformation
            // setters assert a non-null value and would reject these defaults.
            _repairOrder         = default(RepairOrder);
            _locationInformation = default(LocationInformation);
        }
        
        /// <summary>
        /// Builds the Success shape. Both objects go through the asserting setters, so neither may
        /// be null.
        /// </summary>
        public MT0327Response(RepairOrder repairOrder, LocationInformation locationInformation, bool duplicateClaimDetected)
        {
            UpdateResult = UpdateResult.Success;

            this.RepairOrder = repairOrder;
            this.LocationInformation = locationInformation;

            this.DuplicateClaimDetected = duplicateClaimDetected;
        }

        public UpdateResult UpdateResult { get; private set; }

        public bool DuplicateClaimDetected { get; private set; }

        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }

            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value);

                _repairOrder = value;
            }
        }
        private RepairOrder _repairOrder;

        public LocationInformation LocationInformation
        {
            get { return _locationInformation; }

            private set
            {
                Asserter.AssertIsNotNull("LocationInformation", value);

                _locationInformation = value;
            }
        }
        private LocationInformation _locationInformation;

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The result is read by enum name and steers the rest of the read: only Success is
            // followed by the two nested objects.
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            if (UpdateResult == UpdateResult.Success)
            {
                RepairOrder         = (RepairOrder)new RepairOrder().ReadFullXml(xmlReader, versionNumber);
                LocationInformation = (LocationInformation)new LocationInformation().ReadFullXml(xmlReader, versionNumber);
            }
            else
            {
                // Other results carry no payload, so the fields are reset directly rather than
                // through the setters' non-null asserts.
                _repairOrder         = default(RepairOrder);
                _locationInformation = default(LocationInformation);
            }

            // At version 2 or below no flag element is present, and DuplicateClaimDetected keeps
            // its current value, which is false on a freshly constructed object.
            if (versionNumber >= 3)
            {
                DuplicateClaimDetected = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.DuplicateClaimDetected);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);

            if (UpdateResult == UpdateResult.Success)
            {
                // A Success result must hold both objects, because ReadXml expects them right
                // after the result element.
                Asserter.AssertIsNotNull("RepairOrder", _repairOrder);
                Asserter.AssertIsNotNull("LocationInformation", _locationInformation);

                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
                _locationInformation.WriteFullXml(xmlWriter, versionNumber);
            }

            // Written only from version 3 on; ReadXml reads it only from version 3 on.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.DuplicateClaimDetected, versionNumber, 3, DuplicateClaimDetected);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            public const string Root = "mT0327Response";
            public const string UpdateResult = "updateResult";
            public const string DuplicateClaimDetected = "duplicateClaimDetected";
        }

        #endregion
    }
}
