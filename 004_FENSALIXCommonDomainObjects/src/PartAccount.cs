/*
 * PartAccount is an account with an optional part type; its constructor marks it as a part
 * account, and it is written under the partAccount root. Its XML overrides call Account first for
 * the shared fields and then read or write the part type, so that element comes last.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class PartAccount : Account
    {
        #region constructors

        public PartAccount()
            : base(FENSALIX.Common.DomainObjects.AccountType.PartAccount)
        { }

        #endregion constructors

        /// <summary>
        /// Null means no part type, and Accounts.FindByPartType never matches such an account.
        /// </summary>
        public PartType? PartType { get; set; }

        /// <summary>
        /// This is useful for UIs displaying accounts as a function of their type.
        /// </summary>
        public override string GetTypeName
        {
            get { return "Part"; }
        }

        #region XML

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Base class overrides

        protected override string xmlTagRoot
        {
            get { return XmlRootTag; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Read as a numeric enum ID, matching the int? cast on write. An absent element leaves
            // PartType null.
            PartType = XmlUtility.ReadOptionalElementAsEnumID<PartType>(xmlReader, XmlTag.PartType);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartType, (int?)PartType);
        }

        #endregion Base class overrides

        #region XmlTag

        /// <summary>
        /// XML tags
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partAccount";
            public const string PartType = "partType";
        }

        #endregion XmlTag
    }
}
