namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// Indicates the type of Pathways event type.
    /// </summary>
    public enum PathwaysEventType
    {
        /// <summary>
        /// Indicates an undefined Pathways event.
        /// </summary>
        [Description("UNDEFINED")]
        Undefined,

        /// <summary>
        /// Indicates a Pathways predefined event.
        /// </summary>
        [Description("PREDEFINED")]
        Predefined,

        /// <summary>
        /// Indicates a Pathways system generated event.
        /// </summary>
        [Description("SYSTEM")]
        System
    }
}
