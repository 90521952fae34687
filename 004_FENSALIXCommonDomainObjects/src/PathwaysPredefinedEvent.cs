namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Pathways predefined event.
    /// </summary>
    public sealed class PathwaysPredefinedEvent
    {
        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        public PathwaysEventOrigin Origin { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        public long Sequence { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is mandatory.
        /// </summary>
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is routable.
        /// </summary>
        public bool IsRoutable { get; set; }

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>This <see cref="PathwaysPredefinedEvent"/> instance.</returns>
        public PathwaysPredefinedEvent Copy(PathwaysPredefinedEvent source)
        {
            // Copies every field from the source onto this instance and returns this, so calls can
            // be chained after construction. A null source throws before any field is changed.
            this.Origin = source.Origin;
            this.Code = source.Code;
            this.Description = source.Description;
            this.Sequence = source.Sequence;
            this.IsMandatory = source.IsMandatory;
            this.IsRoutable = source.IsRoutable;
            // Returning the same instance rather than a new one means the caller and any chained
            // use share a single object.
            return this;
        }
    }
}
