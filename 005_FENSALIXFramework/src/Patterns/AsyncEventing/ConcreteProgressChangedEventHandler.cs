namespace FENSALIX.Framework.Patterns.AsyncEventing
{
    /// <summary>
    /// Represents the method that will handle an event raised when an asynchronous operation reports its progress.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A ConcreteProgressChangedEventArgs that contains the event data.</param>
    public delegate void ConcreteProgressChangedEventHandler<T>(object sender, ConcreteProgressChangedEventArgs<T> e);
}
