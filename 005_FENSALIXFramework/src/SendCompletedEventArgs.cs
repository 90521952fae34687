using System;
using System.ComponentModel;

namespace FENSALIX.Framework
{
    /// <summary>
    /// The event data of a completed Send operation.
    /// </summary>
    public class SendCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SendCompletedEventArgs(Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState) { }
    }
}
