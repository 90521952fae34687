/*
 * Holds only an IsEstimationStarted flag under a "workfile" XML root. Its XML methods read and
 * write nothing, so the flag is never carried through XML.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkFileInfo : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "workfile";                        
        }

        #region CTOR
        public WorkFileInfo()
        {            
        }
        #endregion

        #region Properties
        public bool IsEstimationStarted
        {
            get;
            set;
        }
        #endregion

        #region XmlConvertableBase implementation
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
        }
        #endregion      
    }
}
