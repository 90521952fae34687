using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// The <code>MT0351Response</code> class defines the root element of the MT0351 response message.
    /// The <code>RepairOrder</code> is returned as part of an <code>RppResponse</code> that exposes
    /// two methods: 
    /// <see cref="RppResponse.FromXmlDoc(System.Xml.XmlDocument)"/>, and 
    /// <see cref="RppResponse.ToXmlDoc()"/>.
    /// <example>
    /// The following code could be used when writing out an MT0351 response, simply substitute the 
    /// assignment of the response variable with the appropriate expression.
    /// <code>
    /// XmlDocument outDoc = new RppResponse( new MT0351Response() ).ToXmlDoc();
    /// </code>
    /// </example>
    /// The following code could be used when parsing an MT0351 response, simply substitute the
    /// casting of the <code>rppResponse.Response</code> expression with the appropriate alternative 
    /// concrete type.
    /// <example>
    /// <code>
    /// RppResponse rppResponse = RppResponse.FromXmlDoc( inDoc );
    /// MT0351Response response = ( MT0351Response )rppResponse.Response;
    /// </code>
    /// </example>
    /// </summary>
    public class MT0351Response : XmlVersionConvertableBase {

        #region Fields (begin)
        /// <summary>
        /// Both fields stay null unless UpdateResult is Success; WriteXml requires both when it is
        /// Success.
        /// </summary>
        RepairOrder _repairOrder;
        LocationInformation _locationInformation;
        #endregion Fields (end)

        #region Interfaces (begin)
        #region IVersionConvertableXml Members
        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0351Response.
        /// </summary>
        public override string XmlTagRoot {
            get {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// The update result comes first and decides whether a repair order and location
        /// information follow it.
        /// </summary>
        public override void ReadXml( XmlReader xmlReader, int versionNumber ) {
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>( xmlReader, XmlTag.UpdateResult );
            // The branch must match WriteXml, so only a Success result has a body to read.
            if ( UpdateResult == UpdateResult.Success) {
                RepairOrder = new RepairOrder().ReadFullXml( xmlReader, versionNumber ) as RepairOrder;
                LocationInformation = new LocationInformation().ReadFullXml( xmlReader, versionNumber ) as LocationInformation;
            } else {
                // These are assigned directly because the property setters reject null.
                _repairOrder = null;
                _locationInformation = null;
	        }
        }

        public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
            // The update result is written through a versioned helper that takes the version
            // number and the value 3; ReadXml reads it as an enum name without a version check.
            XmlUtility.WriteRequiredElementVersionXml( xmlWriter, XmlTag.UpdateResult, versionNumber, 3, UpdateResult );
            if ( UpdateResult == UpdateResult.Success) {
                // Success requires both objects, and the constructor for the DataHasBeenModified
                // result leaves them null.
                Asserter.AssertIsNotNull( "RepairOrder", _repairOrder );
                Asserter.AssertIsNotNull( "LocationInformation", _locationInformation );
                _repairOrder.WriteFullXml( xmlWriter, versionNumber );
                _locationInformation.WriteFullXml( xmlWriter, versionNumber );
            }
        }
        #endregion IVersionConvertableXml Members
        #endregion Interfaces (end)

        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0351Response instance.
        /// </summary>
        private static class XmlTag  {
            /// <summary>
            /// The name of the root element of the XML encoded MT0351Response.
            /// </summary>
            public const string Root = "mt0351Response";

            /// <summary>
            /// The name of the element containing the <code>UpdateResult</code> field.
            /// </summary>
            public const string UpdateResult = "updateResult";
        }
        #endregion Classes (end)

        #region Constructors (begin)
        public MT0351Response() : base() {
        }

        /// <summary>
        /// Creates a new instance of the <code>MT0351Response</code> class with the specified
        /// parameters.
        /// </summary>
        /// <param name="updateResult">
        /// An indication that the work file was modified relative
        /// to the provided location information.
        /// </param>
        /// <remarks>
        /// The only <code>UpdateResult</code> value that this constructor can be invoked with
        /// is <code>UpdateResult.DataHasBeenModified</code>.
        /// </remarks>
        public MT0351Response(UpdateResult updateResult) : base() {
            // Only DataHasBeenModified is accepted here; a Success response must be built with a
            // repair order and location information.
            Asserter.Assert( (updateResult == UpdateResult.DataHasBeenModified), "Invalid UpdateResult detected." );
            UpdateResult = updateResult;
        }

        /// <summary>
        /// Creates a new instance of the <code>MT0351Response</code> class with the specified
        /// parameters.
        /// </summary>
        public MT0351Response( RepairOrder repairOrder, LocationInformation locationInformation) : base() {
            // The result is set before the objects, and the property setters reject null for
            // either object.
            UpdateResult = UpdateResult.Success;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
        }
        #endregion Constructors (end)

        #region Properties (begin)
        /// <summary>
        /// The result of the update operation.
        /// </summary>
        public UpdateResult UpdateResult{
            get; 
            private set;
        }

        /// <summary>
        /// The repair order that was transformed to a AM Version combination.
        /// </summary>
        public RepairOrder RepairOrder {
            get {
                return _repairOrder;
            }
            private set {
                Asserter.AssertIsNotNull( "RepairOrder", value );
                _repairOrder = value;
            }
        }

        public LocationInformation LocationInformation{
            get
            {
                return _locationInformation;
            }
            private set
            {
                Asserter.AssertIsNotNull("LocationInformation", value);
                _locationInformation = value;
            }
        }

        #endregion Properties (end)

    }
}
