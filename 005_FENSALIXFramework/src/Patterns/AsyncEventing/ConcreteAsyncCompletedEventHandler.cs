namespace FENSALIX.Framework.Patterns.AsyncEventing
{
    /// <summary>
    /// Mimic the System.ComponentModel.AsyncCompletedEventHandler with the same (though templated and overridable)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ConcreteAsyncCompletedEventHandler<T>(object sender, ConcreteAsyncCompletedEventArgs<T> e);
}
