/*
 * A void-payment code entry that is an IDMapBase with nothing added. It only replaces the XML root
 * tag with "voidPaymentCode" for both static and instance access.
 */
using System;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class VoidPaymentCode : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public new const String Root = "voidPaymentCode";
        }

        public new static String XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        protected override String xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

    }
}
