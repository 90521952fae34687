/*
 * Builds the right kind of account from an XML element by checking the reader's current element
 * name. The same name test is offered as a predicate so callers can check before reading.
 */
using FENSALIX.Framework;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public static class AccountXmlUtility
    {
        public static Account Read(XmlReader xmlReader, int versionNumber)
        {
            Account result;

            if (xmlReader.Name == PartAccount.XmlRootTag)
            {
                result = new PartAccount();
            }
            else if (xmlReader.Name == LaborAccount.XmlRootTag)
            {
                result = new LaborAccount();
            }
            else if (xmlReader.Name == MiscAccount.XmlRootTag)
            {
                result = new MiscAccount();
            }
            else if (xmlReader.Name == Account.XmlRootTag)
            {
                result = new Account();
            }
            else
            {
                // Any other element name throws with that name, so callers that are unsure should
                // test IsAccount first.
                throw new FENSALIXEnumSwitchException(xmlReader.Name);
            }
            // The concrete type's ReadFullXml reads the element using that type's own root tag and
            // field overrides.
            result.ReadFullXml(xmlReader, versionNumber);
            return result;

        }

        public static bool IsAccount(string name)
        {
            return
                name == PartAccount.XmlRootTag ||
                name == LaborAccount.XmlRootTag ||
                name == MiscAccount.XmlRootTag ||
                name == Account.XmlRootTag;
        }
    }
}
