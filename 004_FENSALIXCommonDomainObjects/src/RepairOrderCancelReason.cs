/*
 * A cancel-reason entry that is an IDMapBase with nothing added. It only changes the XML root tag
 * to "cancelReason", both in the static and in the instance property.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class RepairOrderCancelReason : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public new const String Root = "cancelReason";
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
