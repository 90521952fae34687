using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The <code>MT0326Response</code> class defines the root element of the MT0326 response message.
    /// </summary>
    /// <remarks>
    /// An Estimate Adjustment can be made between two Estimates attached to the same lead. 
    /// This API returns a repair order to the caller.
    /// </remarks>
    public class MT0326Response : XmlVersionConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0326Response instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0326Response.
            /// </summary>
            public const string Root = "mt0326Response";
        }
        #endregion Classes (end)
        #region Fields (begin)
        /// <summary>
        /// Contains the outcome of the MT0326 Estimate Adjustment operation (ie. Success,
        /// Conflict, Failure).
        /// </summary>
        private WorkFileUpdateResponse<FENSALIX.Common.DomainObjects.RepairOrder> _updateResponse;

        /// <summary>
        /// Contains location information to support concurrency checks.
        /// </summary>
        private LocationInformation _locationInformation;
        #endregion Fields (end)
        #region Constructors (begin)
        public MT0326Response()
            : base()
        {
        }

        /// <summary>
        /// Creates a new instance of the object <see cref="FENSALIX.Common.DomainObjects.MT0326Response"/>
        /// with location information set to null.
        /// </summary>
        /// <param name="updateResponse"></param>
        /// <remarks>
        /// This constructor should only be used when the <code>updateResponse.UpdateResult</code> is
        /// NOT <code>WorkFileUpdateResult.Success</code>.
        /// </remarks>
        public MT0326Response(WorkFileUpdateResponse<FENSALIX.Common.DomainObjects.RepairOrder> updateResponse)
            : base()
        {
            // A non-null response is required, because WriteXml serializes it without a further
            // null check.
            Asserter.AssertIsNotNull("UpdateResponse", updateResponse);
            // This overload is only for a failed or conflicting update, since no location
            // information is written in that case.
            Asserter.Assert(updateResponse.UpdateResult != WorkFileUpdateResult.Success, "Invalid UpdateResponse detected.");

            _updateResponse = updateResponse;
            // A failure response never carries location information, and WriteXml relies on that
            // when the result is not Success.
            _locationInformation = null;
        }

        /// <summary>
        /// Creates a new instance of the object <see cref="FENSALIX.Common.DomainObjects.MT0326Response"/>.
        /// </summary>
        /// <param name="updateResponse"></param>
        /// <param name="locationInformation">
        /// The data needed to perform version serialization and deserialization of the underlying
        /// root domain object.
        /// </param>
        /// <remarks>
        /// This constructor should only be used when the <code>updateResponse.UpdateResult</code> is
        /// <code>WorkFileUpdateResult.Success</code>.
        /// </remarks>
        public MT0326Response(WorkFileUpdateResponse<FENSALIX.Common.DomainObjects.RepairOrder> updateResponse, LocationInformation locationInformation)
            : base()
        {
            Asserter.AssertIsNotNull("UpdateResponse", updateResponse);
            // A successful update must be paired with location information, because WriteXml
            // writes it only for Success.
            Asserter.Assert(updateResponse.UpdateResult == WorkFileUpdateResult.Success, "Invalid UpdateResponse detected.");

            _updateResponse = updateResponse;
            // Assigning through the property rejects a null value, so a Success response can never
            // lack location information.
            this.LocationInformation = locationInformation;
        }
        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IVersionConvertableXml Members
        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0326Response.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Location information is present in the XML only when the update result is Success, so it
        /// is read only in that case.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _updateResponse = new WorkFileUpdateResponse<RepairOrder>();
            _updateResponse.ReadFullXml(xmlReader, versionNumber);
            // This branch must use the same Success test as WriteXml, or the reader will try to
            // read an element that was never written.
            if(_updateResponse.UpdateResult == WorkFileUpdateResult.Success)
            {
                LocationInformation = new LocationInformation().ReadFullXml( xmlReader, versionNumber ) as LocationInformation;
            }
            else
            {
                // This clears any value left from an earlier read of a reused instance.
                _locationInformation = null;
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writing is impossible without a response, which happens when the default constructor
            // is used and ReadXml is never called.
            Asserter.AssertIsNotNull("UpdateResponse", _updateResponse);

            _updateResponse.WriteFullXml(xmlWriter, versionNumber);
            if(_updateResponse.UpdateResult == WorkFileUpdateResult.Success)
            {
                Asserter.AssertIsNotNull("LocationInformation", _locationInformation);
                _locationInformation.WriteFullXml( xmlWriter, versionNumber );
            }
        }
        #endregion IVersionConvertableXml Members
        #endregion Interfaces (end)
        #region Properties (begin)
        public WorkFileUpdateResponse<RepairOrder> UpdateResponse
        {
            get { return _updateResponse; }
        }

        public LocationInformation LocationInformation
        {
            get 
            { 
                return _locationInformation; 
            }
            // The setter is private and rejects null; the constructor without location information
            // and ReadXml assign the field directly to store null.
            private set
            {
                Asserter.AssertIsNotNull("LocationInformation", value);
                _locationInformation = value;
            }
        }
        #endregion Properties (end)
    }
}
