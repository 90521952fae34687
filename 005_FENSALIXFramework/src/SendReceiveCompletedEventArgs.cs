using System;
using System.ComponentModel;

namespace FENSALIX.Framework
{
    /// <summary>
    /// The event data of a completed SendReceive operation; Response holds the received object.
    /// </summary>
    public class SendReceiveCompletedEventArgs<T> : AsyncCompletedEventArgs where T : IXmlConvertable
    {
        private readonly T _response;

        public SendReceiveCompletedEventArgs(T response, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _response = response;
        }

        public T Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return _response;
            }
        }
    }
}
