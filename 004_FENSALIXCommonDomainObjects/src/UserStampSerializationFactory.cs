/*
 * Chooses the user stamp subtype from the reader's current element name and lets the new object
 * read itself with ReadFullXml. CreateRequired throws FENSALIXException for any other element.
 * CreateOptional returns null instead and leaves the reader untouched. The name test is exact and
 * case-sensitive.
 */
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public static class UserStampSerializationFactory
	{
		public static UserStampBase CreateRequired(XmlReader xmlReader)
		{
			UserStampBase result;

			if (xmlReader.Name == NewUserStamp.XmlRootTag)
			{
				result = new NewUserStamp();
				result.ReadFullXml(xmlReader);
			}
			else if (xmlReader.Name == FullUserStamp.XmlRootTag)
			{
				result = new FullUserStamp();
				result.ReadFullXml(xmlReader);
			}
			else throw new FENSALIXException(string.Format("Unexpected element, [{0}], found.  UserStamp root tag was expected.", xmlReader.Name));

			return result;
		}

		public static UserStampBase CreateOptional(XmlReader xmlReader)
		{
			UserStampBase result = null;

			if (xmlReader.Name == NewUserStamp.XmlRootTag)
			{
				result = new NewUserStamp();
				result.ReadFullXml(xmlReader);
			}
			else if (xmlReader.Name == FullUserStamp.XmlRootTag)
			{
				result = new FullUserStamp();
				result.ReadFullXml(xmlReader);
			}

			return result;
		}
	}
}
