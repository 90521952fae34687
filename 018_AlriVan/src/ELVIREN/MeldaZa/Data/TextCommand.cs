namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// A IDataCommand for TextCommandType.
    /// </summary>
    public class TextCommand : CommandBase, ITextCommand
    {
        /// <summary>
        /// Initailizes this class.
        /// </summary>
        /// <param name="connectionContext"></param>
        /// <param name="commandText"></param>
        protected internal TextCommand(ConnectionContextVdb3 connectionContext, string commandText)
            : base(connectionContext, commandText, System.Data.CommandType.Text){}
    }
}
