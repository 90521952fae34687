/*
 * Serializes a repair facility's link to an accounting group, along with a class name and Mas
 * sub-account and division codes. It derives from the unversioned base, so ReadXml and WriteXml
 * take no version number. Every client gets the same elements in the same order: the required
 * facility ID, then four optional strings.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class AccountingGroupRepairFacility : XmlConvertableBase
    {
        #region Xml Tags

        private class XmlTag
        {
            public const string Root = "accountingGroupRepairFacility";

            public const string RepairFacilityID = "repairFacilityID";
            public const string QBClassName = "QBClassName";
            public const string MasSubAccount = "masSubAccount";
            public const string MasAccountsReceivableDivision = "masAccountsReceivableDivision";
            public const string MasAccountsPayableDivision = "masAccountsPayableDivision";
        }

        #endregion

        public int RepairFacilityID { get; set; }

        public string QuickBooksClassName { get; set; }
        public string MasSubAccount { get; set; }
        public string MasAccountsReceivableDivision { get; set; }
        public string MasAccountsPayableDivision { get; set; }
        /// <summary>
        /// RepairFacilityNumber is neither read nor written by ReadXml or WriteXml, so it does not
        /// survive a round trip through XML.
        /// </summary>
        public string RepairFacilityNumber { get; set; }


        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader) 
        {
            // older clients may pass up repair facility number instead of a repairFacilityID
            // since number wasn't unique, its more important to throw an error so
            // you don't unexpectedly link the wrong repairfacilityID
            // if you need this functionality add a new version to function

            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

            // The class name travels under the tag QBClassName while the property is
            // QuickBooksClassName, and renaming the tag changes the XML contract that both sides
            // share.
            QuickBooksClassName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QBClassName);
            MasSubAccount = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MasSubAccount);
            MasAccountsReceivableDivision = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MasAccountsReceivableDivision);
            MasAccountsPayableDivision = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MasAccountsPayableDivision);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter) 
        {
            // This must stay required and come first, because ReadXml reads it with the required
            // Int32 reader before any optional element.
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QBClassName, QuickBooksClassName);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MasSubAccount, MasSubAccount);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MasAccountsReceivableDivision, MasAccountsReceivableDivision);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MasAccountsPayableDivision, MasAccountsPayableDivision);
        }

        #endregion
    }
}
