using System.ComponentModel;

namespace FENSALIX.Framework.Caching
{
    /// <summary>
    /// Converts CachePriority values to and from their names (for configuration files).
    /// </summary>
    public class CachePriorityConverter : EnumConverter
    {
        public CachePriorityConverter()
            : base(typeof(CachePriority)) { }
    }
}
