/*
 * A mutable named group of repair facility IDs that serializes through the XmlConvertableBase
 * read/write pair. Constructors set Name through its trimming setter, while ReadXml assigns the
 * fields straight from the stream. The ID list belongs to the group and is exposed live, so
 * callers change membership through RepairFacilityIDs.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A mutable domain object for edit a RepairFacilityGroup
    /// </summary>
    /// <remarks>cannot use XmlVersionConvertableBase b/c it would break the version tag</remarks>
    public class RepairFacilityGroup : XmlConvertableBase
    {
        /// <summary>
        /// Nullable; WriteXml emits it as an optional element and ReadXml leaves it null when that
        /// element is absent.
        /// </summary>
        private long? _id;
        private string _name;
        private List<int> _repairFacilityIDs;

        private static class XmlTag
        {
            public const string Root = "repairFacilityGroup";
            public const string ID = "id";
            public const string Name = "name";
        }

        public RepairFacilityGroup()
        {
            _repairFacilityIDs = new List<int>();
        }

        /// <summary>
        /// Copies repairFacilityIDs into a new list, so later changes to the caller's list do not
        /// reach this group.
        /// </summary>
        public RepairFacilityGroup(long? id, string name, IList<int> repairFacilityIDs)
        {
            ID = id;
            Name = name;
            _repairFacilityIDs = new List<int>(repairFacilityIDs);
        }


        public long? ID
        {
            get { return _id; }
            private set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            private set
            {
                // The trimmed value, not the raw one, is what Asserter checks against the bounds 0
                // and 50 and what gets stored.
                var cleanString = value.GetTrimmedString();
                Asserter.AssertIsValidString("Name", cleanString, 0, 50, false);
                _name = cleanString;
            }
        }
        public List<int> RepairFacilityIDs
        {
            get { return _repairFacilityIDs; }
        }


        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _id = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            _name = xmlReader.ReadRequiredElement(XmlTag.Name);
            xmlReader.ReadFullXml(_repairFacilityIDs);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, _id);
            xmlWriter.WriteRequiredElement(XmlTag.Name, _name);
            xmlWriter.WriteFullXml(_repairFacilityIDs);
        }
    }
}
