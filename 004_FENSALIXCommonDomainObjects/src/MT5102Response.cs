/*
 * Carries a success flag, an optional user name and an optional RequestWorkfileResponseCode as an
 * mt5102Response. WriteXml writes success, userName and the code in that order, and ReadXml reads
 * them back in the same order. The code travels as a number: it is cast to a nullable byte when
 * written and read back with the enum-id helper.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
/************************************************************************ 
Message Type: MT5102

   <mt5102Response>		
 	    <success></success>
 	    <userName></userName>
    </mt5102Response>
 
 WorkerManager - FilesMaintained
 
***********************************************************************/
namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT5102Response : XmlConvertableBase
    {
        #region Data Elements
        public bool   Success                      { get; private set; }
        public string UserName                     { get; private set; }
        /// <summary>
        /// Null means no response code; WriteXml then passes a null byte? to the optional-element
        /// helper.
        /// </summary>
        public RequestWorkfileResponseCode? RequestWorkfileResponseCode { get; private set; }
        #endregion
        #region Construction
        /// <summary>
        /// The default constructor below leaves Success false and both optional values null.
        /// </summary>
        public MT5102Response(bool success, string userName, RequestWorkfileResponseCode? responseCode)
        {
            Success     = success;
            UserName    = userName;
            RequestWorkfileResponseCode = responseCode;
        }

        public MT5102Response ()
        { }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            Success     		= XmlUtility.ReadRequiredElementAsBoolean 	(xmlReader, XmlTag.Success);
            UserName    		= XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UserName			);
            // Parsed as an enum id, meaning a number rather than a name, which matches the byte
            // cast in WriteXml.
            RequestWorkfileResponseCode = XmlUtility.ReadOptionalElementAsEnumID<RequestWorkfileResponseCode>(xmlReader, XmlTag.RequestWorkfileResponseCode);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement		(xmlWriter, XmlTag.Success,     Success     );
            XmlUtility.WriteOptionalElement     (xmlWriter, XmlTag.UserName,    UserName    );
            // The enum value is cast to byte before writing. For example, a member with value 3 is
            // passed as (byte)3, and the read side expects that number, not the member name.
            XmlUtility.WriteOptionalElement     (xmlWriter, XmlTag.RequestWorkfileResponseCode, this.RequestWorkfileResponseCode == null ? (byte?)null : (byte)this.RequestWorkfileResponseCode.Value );
        }

        #endregion

        #region Data Elements
        
        /// <summary>
        /// Element names used by both XML methods; the root name is returned by XmlTagRoot.
        /// </summary>
        private class XmlTag
        {
            public const string Root                = "mt5102Response";
            public const string Success             = "success";
            public const string UserName            = "userName";
            public const string RequestWorkfileResponseCode    = "requestWorkfileResponseCode";
        }
        #endregion
    }
}
