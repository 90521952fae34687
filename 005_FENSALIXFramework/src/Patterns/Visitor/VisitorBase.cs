namespace FENSALIX.Framework.Patterns.Visitor
{
    /// <summary>
    /// VisitorBase is a interface component associated with the visitor pattern.
    /// </summary>
    /// <remarks>
    /// http://en.wikipedia.org/wiki/Visitor_pattern
    /// In object-oriented programming and software engineering, the visitor design pattern 
    /// is a way of separating an algorithm from an object structure on which it operates. 
    /// A practical result of this separation is the ability to add new operations to existing 
    /// object structures without modifying those structures. It is one way to follow the 
    /// open / closed principle.
    /// 
    /// In essence, the visitor allows one to add new virtual functions to a family of 
    /// classes, without modifying the classes. Instead, a visitor subclass is created 
    /// that implements all of the appropriate specializations of the virtual function. 
    /// The visitor takes the instance reference as input, and implements the goal through 
    /// double dispatch.
    /// </remarks>
    public abstract class VisitorBase : IVisitor
    {
        /// <summary>
        /// Not set by this base class; derived visitors or their callers decide when a visit run is
        /// finished.
        /// </summary>
        private bool _isDone;

        /// <seealso cref="IVisitor.Visit"/>
        public abstract void Visit(IVisitable invitee);

        /// <seealso cref="IVisitor.IsDone"/>
        public bool IsDone
        {
            get { return _isDone; }
            set { _isDone = value; }
        }

    }
}
