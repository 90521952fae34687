namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The CallMethodCompletedEventHandler to the asynchronous method calls.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CallMethodCompletedEventHandler(object sender, CallMethodCompletedEventArgs e);
}
