namespace FENSALIX.Framework.Patterns.AsyncExecution
{
    /// <summary>
    /// The CallFunctionCompletedEventHandler to the asynchronous function calls.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CallFunctionCompletedEventHandler<T>(object sender, CallFunctionCompletedEventArgs<T> e);
}
