/*
 * Reports the outcome of an update as an UpdateResult, and carries a repair order, location
 * information and an optional estimate adjustment only when the result is Success. The
 * constructors build the two shapes: one accepts only DataHasBeenModified and leaves the payload
 * null, while the others set Success and require a repair order and a location. ReadXml and
 * WriteXml branch on the same Success test, so a non-Success response consists of the updateResult
 * element alone.
 */
#region

using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public class MT0325Response : XmlVersionConvertableBase
    {
        private UpdateResult _updateResult;
        private RepairOrder _repairOrder;
        private LocationInformation _locationInformation;
        private EstimateAdjustment _estimateAdjustment;

        public MT0325Response()
        {
        }

        public MT0325Response(UpdateResult updateResult)
        {
            // Only DataHasBeenModified passes this check; a Success response must come from a
            // constructor that supplies the payload.
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "Invalid UpdateResult detected.");
            _updateResult = updateResult;
            _repairOrder = null;
            _locationInformation = null;
        }

        public MT0325Response(RepairOrder repairOrder, LocationInformation locationInformation)
        {
            _updateResult = UpdateResult.Success;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
        }

        /// <summary>
        /// EstimateAdjustment gets no null check, so passing null here matches the two-argument
        /// constructor.
        /// </summary>
        public MT0325Response(RepairOrder repairOrder, LocationInformation locationInformation, EstimateAdjustment estimateAdjustment)
        {
            _updateResult = UpdateResult.Success;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
            EstimateAdjustment = estimateAdjustment;
        }

        public UpdateResult UpdateResult
        {
            get { return _updateResult; }
        }

        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            // Both payload setters reject null, and the constructors and ReadXml assign through
            // them.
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
        
        public EstimateAdjustment EstimateAdjustment
        {
            get { return _estimateAdjustment; }
            private set { _estimateAdjustment = value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #region IXmlSerializable methods

        /// <summary>
        /// This method assumes that the appropriate root start tag has been consumed.
        /// It will read nested child items until it reaches the end tag of the root.
        /// </summary>
        /// <param name="xmlReader">An instance opened on an XML stream.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _updateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            if (_updateResult == UpdateResult.Success)
            {
                // Both objects are read with the version number and assigned through the setters,
                // which require non-null results.
                RepairOrder = (RepairOrder) new RepairOrder().ReadFullXml(xmlReader, versionNumber);
                LocationInformation = (LocationInformation) new LocationInformation().ReadFullXml(xmlReader, versionNumber);

                // The adjustment is optional: it is read only when the next element has its root
                // name, and unlike the other two objects it is read without a version number.
                if (xmlReader.Name == EstimateAdjustment.RootXmlTag)
                {
                    _estimateAdjustment = new EstimateAdjustment();
                    _estimateAdjustment.ReadFullXml(xmlReader);
                }
            }
            else
            {
                // For any result other than Success, the repair order and location are left null
                // and nothing more is read.
                _repairOrder = null;
                _locationInformation = null;
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            if (_updateResult == UpdateResult.Success)
            {
                // Success requires both objects before anything after updateResult is written.
                Asserter.AssertIsNotNull("RepairOrder", _repairOrder);
                Asserter.AssertIsNotNull("LocationInformation", _locationInformation);

                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
                _locationInformation.WriteFullXml(xmlWriter, versionNumber);

                // This could be null on an AE update.
                if (_estimateAdjustment != null)
                {
                    // Written without a version number, matching how ReadXml reads it back.
                    _estimateAdjustment.WriteFullXml(xmlWriter);
                }
            }
        }

        #region XmlTag class

        private static class XmlTag
        {
            public const string Root = "mt0325Response";
            public const string UpdateResult = "updateResult";
        }

        #endregion
        #endregion
    }
}
