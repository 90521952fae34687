namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the first step in the process of unwrapping incoming messages.
    /// </summary>
    /// <remarks>
    /// This object appears intentionally primitive; the reason being that it is a valid XML body for all remote service messages.
    /// It is intended to unwrap the message to just an ID and XML payload ; afterwards, it is then passed into its corresponding
    /// message handler object for the remote service, which then attempts to further unwrap it or propogate up to another layer.
    /// In this way, remote services with similar features can be grouped with a common interface.
    /// </remarks>
    public sealed class IncomingMessageWrapper
    {
        readonly long _id;
        readonly string _typeName;
        readonly string _text;

        /// <summary>
        /// Initializes a new instance of the IncomingMessageWrapper class.
        /// </summary>
        /// <param name="id">The unique ID of the message.</param>
        /// <param name="typeName">The type of the message.</param>
        /// <param name="text">The body text of the message.</param>
        public IncomingMessageWrapper(long id, string typeName, string text)
        {
            _id = id;
            _typeName = typeName;
            _text = text;
        } // IncomingMessageWrapper()

        /// <summary>
        /// The unique ID of the message.
        /// </summary>
        public long ID
        {
            get { return _id; }
        } // ID

        /// <summary>
        /// The type of the message.
        /// </summary>
        public string TypeName
        {
            get { return _typeName; }
        } // TypeName

        /// <summary>
        /// The body of the message.
        /// </summary>
        /// <remarks>
        /// This value contains an inner XML source that can be parsed and handled by the message type.
        /// </remarks>
        public string Text
        {
            get { return _text; }
        } // Text
    } // class IncomingMessageWrapper
} // namespace
