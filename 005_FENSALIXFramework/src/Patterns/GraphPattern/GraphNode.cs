using System.Collections.Generic;

namespace FENSALIX.Framework.Patterns.GraphPattern
{
    /// <summary>
    /// this class wraps an IIdentifiable object as an item in a graph structure
    /// </summary>
    public sealed class GraphNode : IIdentifiable
    {
        /// <summary>
        /// Contains all the GraphNode objects that are
        /// directly related to this GraphNode object.
        /// </summary>
        public readonly List<GraphNode> Relations = new List<GraphNode>();

        private IIdentifiable _payload;

        /// <summary>
        /// Construct a new GraphNode with the specified payload.
        /// </summary>
        public GraphNode(IIdentifiable payload)
        {
            // A node cannot exist without a payload, because Identifier and ToString both
            // dereference it.
            Asserter.AssertIsNotNull("IIdentifiable payload", payload);

            _payload = payload;
        }

        /// <summary>
        ///  Return the unique identifier for the node.
        /// </summary>
        public string Identifier
        {
            // The identifier is read from the payload on every call, so a payload whose identifier
            // changes would no longer match its key in the Graph.
            get { return _payload.Identifier; }
        }

        /// <summary>
        /// The actual payload contained in this GraphNode.
        /// </summary>
        public IIdentifiable Payload
        {
            get { return _payload; }
        }

        /// <summary>
        /// Returns the ToString() implementation of the payload.
        /// </summary>
        public override string ToString()
        {
            return _payload.ToString();
        }
    }
}
