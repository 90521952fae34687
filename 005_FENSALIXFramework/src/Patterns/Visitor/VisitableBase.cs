namespace FENSALIX.Framework.Patterns.Visitor
{
    /// <summary>
    /// A refactoring of classes that wish to partake in the visitor pattern as a visitable participant.
    /// This implementation allows for a visitable object to be "re-visited" by the same or different 
    /// visitors by passing the required constructor option. This is generally unwanted behavior thus 
    /// that option default to false.
    /// </summary>
    public abstract class VisitableBase : IVisitable
    {
        /// <summary>
        /// Indicates whether this instance has already been visited
        /// </summary>
        protected bool _isVisited;

        /// <summary>
        /// Indicate whether repeated visits from the same or different visitor is permissible
        /// </summary>
        private bool _multipleVisitsAllowed;

        /// <summary>
        /// Default protected constructor, to be used solely by child classes.
        /// Instructs Visitable instance not to allow more than one (1) visit.
        /// </summary>
        protected VisitableBase()
        {
            _isVisited = false;
            _multipleVisitsAllowed = false;
        }

        /// <summary>
        /// constructs the surrogate visitable base instance with the option of remaining
        /// open to more than one visit.
        /// </summary>
        /// <param name="multipleVisitsAllowed"></param>
        protected VisitableBase(bool multipleVisitsAllowed)
        {
            _isVisited = false;
            _multipleVisitsAllowed = multipleVisitsAllowed;
        }

        /// <summary>
        /// The accept method of the visitor pattern where the visitor announces itself 
        /// to the visitable requesting the visit.
        /// </summary>
        public void Accept(IVisitor visitor)
        {
            /* if more than one visit is allowed, continue through with visit */
            if (_multipleVisitsAllowed)
            {
                // The flag is still set in this mode so that _isVisited reports any past visit.
                _isVisited = true;
                visitor.Visit(this);
                return;
            }

            /* Assert that this visitable has not yet been visited */
            Asserter.Assert(!_isVisited, "Visitable instance cannot be visited more than once.");

            /* If Visitable instance has not been visited yet, visit it and flag as visited */
            _isVisited = true;
            // The flag is set before Visit runs, so a visitor that throws still leaves the
            // instance marked as visited.
            visitor.Visit(this);
        }
    }
}
