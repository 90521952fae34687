/*
 * Holds one assignment of labor on a repair order: an optional ID, the repair order's ID, the
 * creation time, comments, the worker doing the job and a collection of line items. ReadXml reads
 * the scalar elements, then looks at the name of the current element to choose which worker type
 * to construct, and finally reads the items. WriteXml writes in the same order and lets the worker
 * write its own root element. That root name is what allows the reader to tell a plain
 * AbstractWorker, a TeamLaborResource and an EmployeeLaborResource apart on the way back in.
 */
#region

using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class LaborAssignment : XmlVersionConvertableBase
    {
        /// <summary>
        /// Nullable, and read and written as an optional element.
        /// </summary>
        private long? _id;
        private long _repairOrderID;
        private AbstractWorker _abstractWorker;
        private DateTime _createdDateTime;
        private string _comments;

        /// <summary>
        /// Readonly; ReadXml fills this same collection through CollectionXmlConverter rather than
        /// replacing it.
        /// </summary>
        public readonly LaborAssignmentItems Items = new LaborAssignmentItems();

        public long? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public long RepairOrderID
        {
            get { return _repairOrderID; }
            set { _repairOrderID = value; }
        }

        public AbstractWorker AbstractWorker
        {
            get { return _abstractWorker; }
            set { _abstractWorker = value; }
        }

        public DateTime CreatedDateTime
        {
            get { return _createdDateTime; }
            set { _createdDateTime = value; }
        }

        public string Comments
        {
            get { return _comments; }
            set
            {
                // Checked with bounds 0 and 500; values read by ReadXml pass through this setter
                // too.
                Asserter.AssertIsValidString("Comments", value, 0, 500, true);
                _comments = value;
            }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }
        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// This method assumes that the appropriate root start tag has been consumed.
        /// It will read nested child items until it reaches the end tag of the root.
        /// </summary>
        /// <param name="xmlReader">An instance opened on an XML stream.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            Comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);
            
            // There is one of three possible types of AbstractWorker member elements here.
            if (xmlReader.Name == AbstractWorker.XmlRootTag)
            {
                // Unlike the two subtype branches, the plain AbstractWorker branch calls
                // ReadFullXml without a version number.
                _abstractWorker = new AbstractWorker();
                _abstractWorker.ReadFullXml(xmlReader);
            }
            else if (xmlReader.Name == TeamLaborResource.XmlRoot)
            {
                _abstractWorker = new TeamLaborResource();
                _abstractWorker.ReadFullXml(xmlReader, versionNumber);
            }
            else if (xmlReader.Name == EmployeeLaborResource.XmlRoot)
            {
                _abstractWorker = new EmployeeLaborResource();
                _abstractWorker.ReadFullXml(xmlReader, versionNumber);
            }
            else
            {
                // Any other element name ends the read here, before the items are consumed.
                throw new FENSALIXException("Invalid AbstractWorker assigned to LaborAssignemnt.");
            }
            
            // Items are read last, matching their position in WriteXml.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Items, XmlTag.LaborAssignmentItems);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Comments, Comments);
            
            // A worker is required on write; its WriteFullXml emits the root element that the
            // reader's name check keys on.
            Asserter.AssertIsNotNull("AbstractWorker", _abstractWorker);
            _abstractWorker.WriteFullXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Items, XmlTag.LaborAssignmentItems);
        }
        #region XmlTag class

        private class XmlTag
        {
            public const string Root = "laborAssignment";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string CreatedDateTime = "createdDateTime";
            public const string Comments = "comments";

            public const string LaborAssignmentItems = "laborAssignmentItems";
        }

        #endregion
    }
}
