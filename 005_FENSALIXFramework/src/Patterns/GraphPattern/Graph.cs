using System.Collections;
using System.Collections.Generic;

namespace FENSALIX.Framework.Patterns.GraphPattern
{
    /// <summary>
    /// this class contains all the GraphNodes for this Graph
    /// </summary>
    public sealed class Graph
    {
        /// <summary>
        /// Keys are node identifiers and values are GraphNode objects, so each identifier maps to
        /// at most one node.
        /// </summary>
        private readonly Hashtable _hashtable = new Hashtable();

        /// <summary>
        /// Returns the GraphNode with the specified Identifier. Returns null if not found.
        /// </summary>
        public GraphNode this[string nodeKey]
        {
            // The "as" cast yields null both for a missing key and for a non-GraphNode value, so
            // callers must check for null.
            get { return _hashtable[nodeKey] as GraphNode; }
        }

        /// <summary>
        /// Adds a GraphNode to this Graph object.
        /// </summary>
        public void Add(GraphNode graphNode)
        {
            Asserter.AssertIsNotNull("GraphNode", graphNode);
            // Identifiers must be unique; the assert runs before Hashtable.Add, which would
            // otherwise throw its own duplicate-key exception.
            Asserter.Assert(!_hashtable.ContainsKey(graphNode.Identifier), "Duplicate GraphNode entry detected.");
            _hashtable.Add(graphNode.Identifier, graphNode);
        }

        /// <summary>
        /// Adds an IIdentifiable object to this Graph object.
        /// </summary>
        public void Add(IIdentifiable identifiableObject)
        {
            // The payload is wrapped in a new node, so its identifier must not already be in the
            // graph.
            Add(new GraphNode(identifiableObject));
        }

        /// <summary>
        /// Adds a relationship between the GraphNodes associated with the two identifiers.
        /// </summary>
        public void AddRelation(string nodeAKey, string nodeBkey)
        {
            GraphNode nodeA = this[nodeAKey];
            // Both endpoints must already have been added to the graph before a relation can join
            // them.
            Asserter.AssertIsNotNull("TeamNode", nodeA);

            GraphNode nodeB = this[nodeBkey];
            Asserter.AssertIsNotNull("EmployeeNode", nodeB);

            // A node may not be related to itself, which keeps each Relations list free of its own
            // node.
            Asserter.Assert(nodeA.Identifier != nodeB.Identifier, "Self referencing relationship detected.");
            // Only nodeA's list is checked; because relations are always added in pairs below,
            // nodeB's list holds the mirror entry exactly when nodeA's does.
            Asserter.Assert(!relationshipExists(nodeA, nodeB), "Duplicate relationship detected.");

            // Relations are undirected: each node lists the other, so a walk from either end
            // reaches both.
            nodeA.Relations.Add(nodeB);
            nodeB.Relations.Add(nodeA);
        }

        /// <summary>
        /// Return a list of the dependent graph node for the specified root node.
        /// </summary>
        public List<GraphNode> GetDependencies(string rootNodeKey)
        {
            return GetDependencies(new string[]{rootNodeKey});
        }

        /// <summary>
        /// Return a list of the dependent graph node for the specified root node.
        /// </summary>
        public List<GraphNode> GetDependencies(string[] rootNodeKeys)
        {
            // A fresh walker is built per call, so concurrent or repeated queries never share a
            // visited table.
            GraphDependencyWalker walker = new GraphDependencyWalker(this);
            return walker.GetDependencies(rootNodeKeys);
        }

        /// <summary>
        /// Return a list of the dependent graph node for the specified root node.
        /// </summary>
        public List<GraphNode> GetDependencies(IIdentifiable identifiableObject)
        {
            return GetDependencies(new string[] { identifiableObject.Identifier });
        }

        /// <summary>
        /// Return a list of the dependent graph node for the specified root nodes.
        /// </summary>
        public List<GraphNode> GetDependencies(ICollection<IIdentifiable> identifiableObjectList)
        {
            // The array is sized from Count, so a collection whose Count differs from what it
            // enumerates would overflow or leave trailing nulls.
            string[] keyArray = new string[identifiableObjectList.Count];

            int i = 0;
            foreach (IIdentifiable itemRow in identifiableObjectList)
            {
                keyArray[i] = itemRow.Identifier;
                i++;
            }

            return GetDependencies(keyArray);
        }

        /// <summary>
        /// Returns an enumerator that can iterate through all the GraphNode objects
        /// contained in this Graph.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the Hashtable values, which are the GraphNode objects themselves.
            return _hashtable.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns true or false if the relationship already exists
        /// </summary>
        private bool relationshipExists(GraphNode parentNode, GraphNode newRelationshipNode)
        {
            // Linear scan by identifier, so the cost of each AddRelation grows with the number of
            // existing relations on nodeA.
            foreach (GraphNode relationship in parentNode.Relations)
            {
                if (relationship.Identifier == newRelationshipNode.Identifier)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// contains all of the logic for walking a Graph
        /// </summary>
        private sealed class GraphDependencyWalker
        {
            private Graph _graph;
            /// <summary>
            /// Doubles as the visited set and the result set, keyed by identifier so each node
            /// appears once even across several roots.
            /// </summary>
            private readonly Hashtable _dependencyTable = new Hashtable();

            internal GraphDependencyWalker(Graph graph)
            {
                _graph = graph;
            }

            internal List<GraphNode> GetDependencies(string[] rootNodeKeys)
            {
                // Clearing keeps a reused walker from returning nodes found by an earlier call.
                _dependencyTable.Clear();

                foreach(string nodeKey in rootNodeKeys)
                {
                    GraphNode node = _graph[nodeKey];
                    // Unknown root keys are ignored rather than reported, so an empty key list or
                    // all-unknown keys give an empty list.
                    if (node != null)
                    {
                        getChildDependencies(node);
                    }
                }

                List<GraphNode> nodeList = new List<GraphNode>();
                // The result order follows Hashtable enumeration, not walk order or insertion
                // order.
                foreach (DictionaryEntry entry in _dependencyTable)
                {
                    nodeList.Add(entry.Value as GraphNode);
                }

                return nodeList;
            }

            private void getChildDependencies(GraphNode node)
            {
                // Stops revisiting; because relations are two-way, every edge would otherwise
                // recurse back and forth forever.
                if (_dependencyTable.ContainsKey(node.Identifier))
                    return;

                // The node is recorded before its neighbours are visited, which is what lets the
                // check above end cycles.
                _dependencyTable.Add(node.Identifier, node);

                foreach (GraphNode relatedNode in node.Relations)
                {
                    // Recursion depth equals the length of the longest unvisited chain, so a very
                    // long chain of relations can exhaust the stack.
                    getChildDependencies(relatedNode);
                }
            }
        }
    }
}
