/*
 * Response pairing a timecard session with a repair facility, both required. The constructor and
 * ReadXml assign through private setters that assert non-null. WriteXml writes the session's XML
 * first and the facility's second, which is the order ReadXml expects.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1910Response : XmlVersionConvertableBase
    {
        public MT1910Response()
        {
        }

        /// <summary>
        /// A null argument fails the setter's assertion, so an instance built here holds both
        /// objects.
        /// </summary>
        public MT1910Response(TimecardSession timecardSession, RepairFacility repairFacility)
        {
            TimecardSession = timecardSession;
            RepairFacility = repairFacility;
        }

        private TimecardSession _timecardSession;
        private RepairFacility _repairFacility;

        public TimecardSession TimecardSession
        {
            get { return _timecardSession; }
            private set
            {
                Asserter.AssertIsNotNull("TimecardSession", value);
                _timecardSession = value;
            }
        }

        /// <summary>
        /// Newly populated repairfacility.  This is to make sure the factory being 
        /// refreshed is up to the client
        /// </summary>
        public RepairFacility RepairFacility
        {
            get { return _repairFacility; }
            private set
            {
                Asserter.AssertIsNotNull("RepairFacility", value);
                _repairFacility = value;
            }
        }

        #region XmlTag
        /// <summary>
        /// Only the root name is needed, because the body is made entirely of the two nested
        /// objects' own XML.
        /// </summary>
        private class XmlTag
        {
            public const String Root = "mt1910Response";
        }
        #endregion XmlTag

        #region XmlConvertableBase
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads from the Xml Reader
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The session is read first because it comes first in the written output.
            TimecardSession = new TimecardSession();
            TimecardSession.ReadFullXml(xmlReader, versionNumber);

            RepairFacility = new RepairFacility();
            RepairFacility.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // These checks matter for an instance made by the parameterless constructor and never
            // read, where both fields are still null.
            Asserter.AssertIsNotNull("TimecardSession", TimecardSession);
            TimecardSession.WriteFullXml(xmlWriter, versionNumber);

            Asserter.AssertIsNotNull("RepairFacility", RepairFacility);
            RepairFacility.WriteFullXml(xmlWriter, versionNumber);
        }
        #endregion XmlConvertableBase
    }
}
