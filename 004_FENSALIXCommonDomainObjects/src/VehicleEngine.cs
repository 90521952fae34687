using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A vehicle engine corresponds to the engine element of the FENSALIX shop.
    /// </summary>
    public class VehicleEngine : CodeMapBase
    {
        #region Properties

        /// <summary>
        /// Supplies the element name the base class uses for this entry.
        /// </summary>
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion Properties

        private class XmlTag : CodeMapBase.XmlTag
        {
            /// <summary>
            /// Shared with VehicleEngine09, so both types use the same element name.
            /// </summary>
            public const string Root = "engine";
        }
    }
}
