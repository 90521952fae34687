/*
 * Names a team on a timecard session by ID and name and converts it to and from XML. The root tag
 * is available both statically and through the overridden instance property, and ReadXml takes the
 * id and name elements in the same order that WriteXml writes them.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class TimecardSessionTeam : TimecardSessionJobBase
    {
        private int _id;
        private string _name;

        public TimecardSessionTeam ()
        {
        }

        public TimecardSessionTeam (int id, string name)
        {
            _id = id;
            _name = name;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Static form of the root tag, so callers can find the element name without an instance;
        /// it returns the same value as XmlTagRoot.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads id before name, matching WriteXml's order; the parameterless constructor leaves ID
        /// at 0 and Name null until this runs.
        /// </summary>
        public override void ReadXml (XmlReader xmlReader, int versionNumber)
        {
            _id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            _name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, _name);
        }

        private static class XmlTag
        {
            public const string Root = "timecardSessionTeam";
            public const string ID = "id";
            public const string Name = "name";
        }
    }
}
