/*
 * Represents one named phase of a repairer's plan, ordered by Sequence and stored in XML as four
 * required elements in a fixed order.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairPlanPhase : FENSALIX.Framework.XmlVersionConvertableBase, IComparable<RepairPlanPhase>, IComparable
    {
        private static class XmlTag
        {
            public const string Root = "repairPlanPhase";
            public const string ID = "id";
            public const string RepairerID = "repairerID";
            public const string Name = "name";
            public const string Sequence = "sequence";
        }

        public int ID { get; set; }

        public int RepairerID { get; set; }

        public string Name { get; set; }

        public int Sequence { get; set; }

        /// <summary>
        /// Compares only Sequence, so two phases with equal Sequence compare as 0 even when ID or
        /// Name differ. For example, Sequence 2 against 5 returns a negative number.
        /// </summary>
        public int CompareTo(RepairPlanPhase other)
        {
            if (other != null)
            {
                return Sequence.CompareTo(other.Sequence);
            }

            // A null other returns 1, so a non-null phase sorts after null.
            return 1;
        }

        public int CompareTo(object obj)
        {
            // Any object that is not a RepairPlanPhase becomes null through the as cast, so it
            // returns 1 instead of throwing.
            var other = obj as RepairPlanPhase;
            return CompareTo(other);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads must follow the order WriteXml uses: id, repairerID, name, sequence.
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            RepairerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            Sequence = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Sequence);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerID, RepairerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Sequence, Sequence);
        }

        public override string ToString()
        {
            // Returns Name alone, so list displays show the phase name and null if it is unset.
            return Name;
        }
    }
}
