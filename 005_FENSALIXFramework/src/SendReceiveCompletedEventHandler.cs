using System.Diagnostics.CodeAnalysis;

namespace FENSALIX.Framework
{
    /// <summary>
    /// The SendReceiveCompletedEventHandler to the SendReceive operations.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SendReceiveCompletedEventHandler<T>(object sender, SendReceiveCompletedEventArgs<T> e) where T : IXmlConvertable;
}
