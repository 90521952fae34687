using System.ComponentModel;

namespace FENSALIX.Framework.Caching
{
    /// <summary>
    /// Cache dependency priority level.
    /// </summary>
    [TypeConverter(typeof(CachePriorityConverter))]
    public enum CachePriority
    {
        /// <summary>
        /// Members are ordered from lowest to highest priority level.
        /// </summary>
        Low,
        Default,
        High
    }
}
