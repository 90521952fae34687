using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A vehicle body style corresponds to the vehicle element of the FENSALIX shop and usually corresponds to one or more
    /// VeDiS body styles with the addition of a "Not Applicable" or an "Unknown" body style.
    /// </summary>
    public class VehicleBodyStyle : CodeMapBase
    {
        #region Properties

        /// <summary>
        /// Supplies the element name the base class uses when reading and writing this entry.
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
            /// Shares this root tag with VehicleBodyStyle09, so the two serialize to the same
            /// element name.
            /// </summary>
            public const string Root = "bodyStyle";
        }
    }
}
