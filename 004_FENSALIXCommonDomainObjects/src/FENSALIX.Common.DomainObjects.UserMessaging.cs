/*
 * Defines who can send a user message and which kinds of file can be attached, both byte-backed
 * and numbered from 1.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using FENSALIX.Framework;
    using System.Web;


    public enum UserMessageSenderType : byte {
        System = 1,
        Insurance,
        Customer,
        Coworker,
        Carwise
    }

    public enum UserAttachmentType : byte {
        [Description("Screen Capture")]
        ScreenCapture = 1,

        [Description("Trace Database")]
        TraceDatabase = 2
    }
}
