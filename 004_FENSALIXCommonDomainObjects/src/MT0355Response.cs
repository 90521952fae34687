using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The <code>MT0355Response</code> class contains the result of an MT0355 request
    /// to add a new repair order.
    /// </summary>
    /// <remarks>
    /// This message is used to create a new repair order in Workfile. The first application 
    /// use is the Workflow Initiator Rules Processor, but could potentially be used by other 
    /// consumers. There could be many reasons why the API cannot create a repair order.  For example
    /// if there is no location information of would result in a duplicate repair order, a re-try can 
    /// be made at a later time.  </remarks>
    public class MT0355Response : XmlVersionConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0355Response instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The root element of the XML encoded MT0355Response.
            /// </summary>
            public const string Root = "mt0355Response";
            /// <summary>
            /// The name of the element containing the UpdateResult field, which is read and written
            /// as an enum name.
            /// </summary>
            public const string UpdateResult = "updateResult";
        }
        #endregion Classes (end)

        #region Constructors (begin)
        public MT0355Response()
            : base()
        {
        }

        /// <summary>
        /// Creates a new instance of the class <code>MT0355Response</code> containing the
        /// specified update result.
        /// </summary>
        /// <param name="updateResult">
        /// The result of the update operation.
        /// </param>
        /// <remarks>
        /// The only <code>UpdateResult</code> value that this constructor can be invoked with
        /// is <code>UpdateResult.DataHasBeenModified</code>.
        /// </remarks>
        public MT0355Response(UpdateResult updateResult)
            : base()
        {
            // Only DataHasBeenModified is accepted here; every other failure has no constructor,
            // and Success uses the overload that takes a lead.
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "No other UpdateResult value is supported by this constructor.");
            UpdateResult = updateResult;

            // Assign the remaining properties to null to let the consumer know that
            // they have no meaningful value (since the update failed).
            this.Lead = null;
            // Null is allowed here because the auto-property setters do no null check; WriteXml
            // then leaves both elements out.
            this.LocationInformation = null;
        }

        /// <summary>
        /// Creates a new instance of the class <code>MT0355Response</code> with a successful
        /// update result.
        /// </summary>
        /// <param name="lead">
        /// The <code>Lead</code> complex type that contains all data to start an employee
        /// using the AssignmentManager+ and CMS V3.
        /// </param>
        /// <param name="locationInformation">
        /// The errors and warning messages associated with the WorkFile submit.
        /// </param>
        public MT0355Response(Lead lead, LocationInformation locationInformation)
            : base()
        {
            // A successful result always carries both a lead and location information, and both
            // are checked below.
            this.UpdateResult = UpdateResult.Success;

            Asserter.AssertIsNotNull("Lead", lead);
            this.Lead = lead;

            Asserter.AssertIsNotNull("LocationInformation", locationInformation);
            this.LocationInformation = locationInformation;
        }
        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IVersionConvertableXml Members
        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0355Response.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// The lead and the location information are each optional and are detected by the name of
        /// the current element, so the reader depends on the order lead, then location information.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            // This relies on the reader being positioned on the next sibling after the update
            // result has been read.
            if (xmlReader.Name == Lead.XmlRootTag)
            {
                Lead = new Lead().ReadFullXml(xmlReader, versionNumber) as Lead;
            }

            if (xmlReader.Name == LocationInformation.XmlRootTag)
            {
                LocationInformation = new LocationInformation().ReadFullXml(xmlReader, versionNumber) as LocationInformation;
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Each optional part is written only when it is non-null, so the output order matches
            // the name checks in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            if (Lead != null)
            {
                Lead.WriteFullXml(xmlWriter, versionNumber);
            }
            if (LocationInformation != null)
            {
                LocationInformation.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion IVersionConvertableXml Members

        #endregion Interfaces (end)

        #region Properties (begin)
        /// <summary>
        /// The result of the update operation.
        /// </summary>
        public UpdateResult UpdateResult
        {
            get;
            private set;
        }

        /// <summary>
        /// The <code>Lead</code> complex type that contains all data to start an 
        /// employee using the AssignmentManager+ and CMS V3.
        /// </summary>
        public Lead Lead
        {
            get;
            private set;
        }

        /// <summary>
        /// The errors and warning messages associated with the WorkFile submit.
        /// </summary>
        public LocationInformation LocationInformation
        {
            get;
            private set;
        }
        #endregion Properties (end)
    }
}
