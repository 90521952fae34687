/*
 * Identifies a master vendor and a user and converts the pair to and from unversioned XML under
 * the mt9542Request root. The vendor comes first on both read and write.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects {
    public class MT9542Request : XmlConvertableBase {
        #region XML

        private static class XmlTag {
            public const String Root = "mt9542Request";
            public const String MasterVendorID = "masterVendorID";
            public const String UserID = "userID";
        }

        public Int32 MasterVendorID {
            get; private set;
        }        
        public Int32 UserID {
            get;
            private set;
        }
        /// <summary>
        /// Leaves both IDs at zero. Because the setters are private, ReadXml is the only way to
        /// populate an instance built this way.
        /// </summary>
        public MT9542Request() { }

        public MT9542Request(
            Int32 masterVendorID,
            Int32 userID)
        {
            MasterVendorID = masterVendorID;
            UserID = userID;
        }

        public override string XmlTagRoot {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader) {
            MasterVendorID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MasterVendorID);
            UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
        }

        public override void WriteXml(XmlWriter xmlWriter) {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MasterVendorID, MasterVendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, UserID);

        }
        #endregion
    }
}
