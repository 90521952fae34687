/*
 * Answers with an update result and, on success, a repair order and location information,
 * converted to XML with a version number that is passed on to both nested objects. The
 * constructors cover two cases: DataHasBeenModified with no payload, or Success with both objects
 * required to be non-null. ReadXml and WriteXml branch on the result, so the nested objects are
 * read and written only for Success and are null otherwise. The parameterless constructor is for
 * deserialization and leaves UpdateResult at the enum's default.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0324Response : XmlVersionConvertableBase
    {
        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0324Response()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Only DataHasBeenModified is accepted; any other value fails the assertion.
        /// </summary>
        public MT0324Response(UpdateResult updateResult)
        {
            Asserter.Assert(updateResult == UpdateResult.DataHasBeenModified, "Invalid UpdateResult detected.");
            UpdateResult = updateResult;
            RepairOrder = null;
            LocationInformation = null;
        }

        /// <summary>
        /// Both payload objects are checked before anything is set, because WriteXml dereferences
        /// them whenever the result is Success.
        /// </summary>
        public MT0324Response(RepairOrder repairOrder, LocationInformation locationInformation)
        {
            Asserter.AssertIsNotNull("RepairOrder", repairOrder);
            Asserter.AssertIsNotNull("LocationInformation", locationInformation);

            UpdateResult = UpdateResult.Success;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
        }

        #endregion

        #region Properties

        public UpdateResult UpdateResult { get; private set; }
        public RepairOrder RepairOrder { get; private set; }
        public LocationInformation LocationInformation { get; private set; }

        #endregion

        #region XmlConvertableBase Members

        private static class XmlTag
        {
            public const string Root = "mT0327Response";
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
            // The result is read by enum name, so renaming an UpdateResult member changes which
            // text this message accepts.
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<UpdateResult>(xmlReader, XmlTag.UpdateResult);
            // Any result other than Success means no nested objects follow in the XML, so both are
            // cleared instead of read.
            if (UpdateResult == UpdateResult.Success)
            {
                RepairOrder = (RepairOrder)new RepairOrder().ReadFullXml(xmlReader, versionNumber);
                LocationInformation = (LocationInformation)new LocationInformation().ReadFullXml(xmlReader, versionNumber);
            }
            else
            {
                RepairOrder = null;
                LocationInformation = null;
            }
        }
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);
            if (UpdateResult == UpdateResult.Success)
            {
                // Checked again before writing because the next two lines dereference them, and an
                // instance filled by ReadXml never went through the constructor's checks.
                Asserter.AssertIsNotNull("RepairOrder", RepairOrder);
                Asserter.AssertIsNotNull("LocationInformation", LocationInformation);
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
                LocationInformation.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion
    }
}
