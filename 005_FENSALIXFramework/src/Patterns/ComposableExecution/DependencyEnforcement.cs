namespace FENSALIX.Framework.Patterns.ComposableExecution
{
    /// <summary>
    /// Indicates whether a dependency must exists for the composite instance preconditions to pass
    /// </summary>
    public enum DependencyEnforcement
    {
        /// <summary>
        /// The dependency or its value must exist when a composite instance precondition hits.
        /// </summary>
        ShallExist,
        /// <summary>
        /// The dependency or its value are optional when a composite instance precondition hits.
        /// </summary>
        CanExist,
    }
}
