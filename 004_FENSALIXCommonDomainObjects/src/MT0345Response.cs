using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Answers with an update result and, optionally, a service writer and location information, as
    /// versioned XML under the mT0345Response root. Reading and writing do not branch on the
    /// result. Instead, each nested object is written when it is non-null and read when the reader
    /// is positioned on its root tag. The constructors set either DataHasBeenModified with no
    /// payload, or Success with a location that must be non-null and a service writer that may be
    /// null.
    /// </summary>
    public class MT0345Response : XmlVersionConvertableBase
    {
        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0345Response()
        {
        }

        /// <summary>
        /// Only DataHasBeenModified is allowed through this constructor; ServiceWriter is also left
        /// null.
        /// </summary>
        public MT0345Response(UpdateResult updateResult)
        {
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "No other UpdateResult value is supported by this constructor.");
            UpdateResult = updateResult;
            LocationInformation = null;
        }

        /// <summary>
        /// serviceWriter is not checked, so a Success response may carry location information
        /// without a writer.
        /// </summary>
        public MT0345Response(WorkerSimple serviceWriter, LocationInformation locationInformation)
        {
            UpdateResult = UpdateResult.Success;
            ServiceWriter = serviceWriter;
            Asserter.AssertIsNotNull("LocationInformation", locationInformation);
            LocationInformation = locationInformation;
        }

        #endregion

        #region Properties

        public UpdateResult UpdateResult { get; private set; }
        public WorkerSimple ServiceWriter { get; private set; }
        public LocationInformation LocationInformation { get; private set; }

        #endregion

        #region XmlConvertableBase Members

        private static class XmlTag
        {
            public const string Root = "mT0345Response";
            public const string UpdateResult = "updateResult";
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
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            // Each tag check allows the element to be absent. The service writer must come before
            // the location information, matching the write order.
            if (xmlReader.Name == WorkerSimple.XmlRootTag)
            {
                ServiceWriter = new WorkerSimple();
                ServiceWriter.ReadFullXml(xmlReader, versionNumber);
            }
            if (xmlReader.Name == Common.DomainObjects.LocationInformation.XmlRootTag)
            {
                LocationInformation = (LocationInformation)new LocationInformation().ReadFullXml(xmlReader, versionNumber);
            }
        }
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            // Null objects are omitted, and the tag checks in ReadXml treat the missing elements
            // as absent.
            if (ServiceWriter != null) ServiceWriter.WriteFullXml(xmlWriter, versionNumber);
            if (LocationInformation != null) LocationInformation.WriteFullXml(xmlWriter, versionNumber);
        }
        #endregion
    }
}
