namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Creates ITextCommands.
    /// </summary>
    /// <example>
    /// <code>
    /// var connectionContext = database.CreateConnectionContext();
    /// var command = TextCommandFactory.Create(connectionContext, "SELECT * FROM SYNTHESE WHERE SYNT_FIL_NR = '000001'");
    /// var resultObj = command.ExecuteReader();
    /// </code>
    /// </example>
    public static class TextCommandFactory
    {
        /// <summary>
        /// Creates an ITextCommand.
        /// </summary>
        /// <param name="connectionContext"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public static ITextCommand Create(ConnectionContextVdb3 connectionContext, string commandText)
        {
            // The text is executed exactly as given, with CommandType.Text.
            return new TextCommand(connectionContext, commandText);
        }
    }
}
