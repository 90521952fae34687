/*
 * Dependency-graph node with an identifier, a comparable sort key, the nodes it depends on, and
 * dependent registration.
 */
using System.Collections;

namespace FENSALIX.Framework.Patterns.GraphPattern
{
    public interface IDependencyVertex : IIdentifiable
    {
        void AddDependent(IDependencyVertex dependencyGraphNode);
        System.IComparable SortCriteria { get; }
        ICollection DependsOn { get; }
    }
}
