namespace FENSALIX.Framework
{
    /// <summary>
    /// The SendCompletedEventHandler to the Send operations.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SendCompletedEventHandler(object sender, SendCompletedEventArgs e);
}
