/*
 * MiscAccount is an account identified by an optional material type or additional-cost type, and
 * it carries two invoice display flags. The base constructor marks it as a miscellaneous account.
 * Its XML overrides append its four fields after everything Account writes, in the same order on
 * read and write.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MiscAccount : Account
    {
        #region constructors

        public MiscAccount()
            : base(FENSALIX.Common.DomainObjects.AccountType.MiscAccount)
        { }

        #endregion constructors

        /// <summary>
        /// Accounts.FindByMaterialType and FindByAdditionalCostType each look only at their own
        /// field, so an account can be found through either one or both.
        /// </summary>
        public MaterialType? MaterialType { get; set; }

        public AdditionalCostType? AdditionalCostType { get; set; }

        /// <summary>
        /// The two flags are independent booleans, and nothing here stops both from being true.
        /// </summary>
        public bool DisableDisplayOnInvoice { get; set; }

        public bool DisplayOnInvoice { get; set; } 

        /// <summary>
        /// This is useful for UIs displaying accounts as a function of their type.
        /// </summary>
        public override string GetTypeName
        {
            get { return "Miscellaneous"; }
        }

        #region XML

        public static string XmlRootTag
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
            MaterialType = XmlUtility.ReadOptionalElementAsEnumID<MaterialType>(xmlReader, XmlTag.MaterialType);
            AdditionalCostType = XmlUtility.ReadOptionalElementAsEnumID<AdditionalCostType>(xmlReader, XmlTag.AdditionalCostType);
            // Both flags are optional on read and fall back to false when absent, matching writes
            // that go through the version-12 helper.
            DisableDisplayOnInvoice = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.DisableDisplayOnInvoice) ?? false;
            DisplayOnInvoice = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.DisplayOnInvoice) ?? false;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MaterialType, (int?) MaterialType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdditionalCostType, (int?) AdditionalCostType);
            // These writes pass 12, the version MiscAccountCollection maps to schema 1.42. On
            // read, the false default covers documents without these elements.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.DisableDisplayOnInvoice, versionNumber, 12, DisableDisplayOnInvoice);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.DisplayOnInvoice, versionNumber, 12, DisplayOnInvoice);
        }

        #endregion Base class overrides

        #region XmlTag

        /// <summary>
        /// XML tags
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "miscAccount";
            public const string MaterialType = "materialType";
            public const string AdditionalCostType = "additionalCostType";
            public const string DisableDisplayOnInvoice = "disableDisplayOnInvoice";
            public const string DisplayOnInvoice = "displayOnInvoice";
        }

        #endregion XmlTag
    }
}
