/*
 * LaborAccount is an account with an optional labor type; the base constructor marks it as a labor
 * account, and it is written under its own root element. Its XML overrides let Account handle
 * every shared field first and then add the labor type, so that element comes last.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class LaborAccount : Account
    {
        #region constructors

        public LaborAccount()
            : base(FENSALIX.Common.DomainObjects.AccountType.LaborAccount)
        { }

        #endregion constructors

        /// <summary>
        /// Null means no labor type, and such an account never matches Accounts.FindByLaborType.
        /// </summary>
        public LaborType? LaborType { get; set; }

        /// <summary>
        /// This is useful for UIs displaying accounts as a function of their type.
        /// </summary>
        public override string GetTypeName
        {
            get { return "Labor"; }
        }

        #region XML

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Same value as XmlRootTag under a second name.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion XML

        #region Base class overrides

        protected override string xmlTagRoot
        {
            get { return XmlRootTag; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Read as a numeric ID to match the int? cast on write. A missing element leaves
            // LaborType null.
            LaborType = XmlUtility.ReadOptionalElementAsEnumID<LaborType>(xmlReader, XmlTag.LaborType);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborType, (int?) LaborType);
        }

        #endregion Base class overrides

        #region XmlTag

        /// <summary>
        /// XML tags
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "laborAccount";
            public const string LaborType = "laborType";
        }

        #endregion XmlTag
    }
}
