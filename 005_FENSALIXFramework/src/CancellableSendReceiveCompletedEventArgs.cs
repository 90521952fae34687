using System;

namespace FENSALIX.Framework
{
    /// <summary>
    /// The event data of a completed cancellable SendReceive operation.
    /// </summary>
    public class CancellableSendReceiveCompletedEventArgs<T> : SendReceiveCompletedEventArgs<T> where T : IXmlConvertable
    {
        public CancellableSendReceiveCompletedEventArgs(T response, Exception error, bool cancelled, object userState)
            : base(response, error, cancelled, userState) { }
    }
}
