/*
 * Pairs a user name with a flag that says whether it is available, and converts both to and from
 * XML under the root tag held in XmlTag. ReadXml expects userName and then isAvailable, both
 * required, in the order WriteXml writes them.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class UserNameAvailability : XmlConvertableBase
	{
		public string UserName { get; set; }
		public bool IsAvailable { get; set; }

		#region IXmlConvertable Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			UserName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UserName);
			IsAvailable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAvailable);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserName, UserName);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAvailable, IsAvailable);
		}

		#endregion

		private static class XmlTag
		{
			internal const string Root = "userNameAvailibility";
			internal const string UserName = "userName";
			internal const string IsAvailable = "isAvailable";
		}
	}
}
