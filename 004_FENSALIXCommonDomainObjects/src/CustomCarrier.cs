/*
 * A custom carrier entry that adds nothing to IDMapBase except its own XML root element name.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class CustomCarrier : IDMapBase
    {
        private static class XmlTag
        {
            public const string Root = "customCarrier";
        }

        /// <summary>
        /// Hides the base static member with this class's tag, so code that names CustomCarrier
        /// gets "customCarrier".
        /// </summary>
        public static new string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public CustomCarrier()
        {            
        }

        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }
    }
}
