/*
 * Describes a vehicle make as a code map entry. Its only addition is the XML root element name,
 * which it returns both to the base class and through a static property.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A vehicle make.
	/// </summary>
    public class VehicleMake : CodeMapBase
	{
        #region Properties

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
            public const string Root = "vehicleMake";
        }
	}
}
