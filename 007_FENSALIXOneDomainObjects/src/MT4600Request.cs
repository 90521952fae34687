/*
 * Carries a repair facility ID and a block of assignment bytes as a request message and converts
 * them to and from XML. The bytes travel as a Base64 string element, so WriteXml encodes them and
 * ReadXml decodes them. Only the two-argument constructor or ReadXml can set the fields.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT4600Request : XmlConvertableBase
    {
        private int _repairFacilityID;
        private byte[] _assignmentData;

        /// <summary>
        /// Leaves AssignmentData null, so WriteXml must not run before ReadXml has filled it,
        /// because Convert.ToBase64String rejects a null array.
        /// </summary>
        public MT4600Request()
        {
        }

        public MT4600Request(int repairFacilityID, byte[] assignmentData)
        {
            _repairFacilityID = repairFacilityID;
            _assignmentData = assignmentData;
        }

        public int RepairFacilityID
        {
            get
            {
                return _repairFacilityID;
            }
        }

        public byte[] AssignmentData
        {
            get
            {
                return _assignmentData;
            }
        }

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // Convert.FromBase64String throws FormatException on text that is not valid Base64;
            // for example, "AQID" decodes to the three bytes 1, 2, 3.
            _assignmentData = Convert.FromBase64String(XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AssignmentData));
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentData, Convert.ToBase64String(_assignmentData));
        }

        #endregion

        #region private class XmlTag

        private static class XmlTag
        {
            public const string Root = "mt4600Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AssignmentData = "assignmentData";
        }

        #endregion
    }
}
