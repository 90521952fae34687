namespace FENSALIX.Framework
{
    /// <summary>
    /// The CancellableSendReceiveCompletedEventHandler to the cancellable SendReceive operations.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CancellableSendReceiveCompletedEventHandler<T>(object sender, CancellableSendReceiveCompletedEventArgs<T> e) where T : IXmlConvertable;
}
