using System.Text;

namespace FENSALIX.Framework.Patterns.Visitor
{
    /// <summary>
    /// ToStringVisitor - simply accepts IVisitable objects and collects their
    /// ToString value.
    /// </summary>
    public class ToStringVisitor : VisitorBase
    {
        private StringBuilder _output;

        /// <summary>
        /// constructor - sets internal StringBuilder to the given capacity (at least 128 chars)
        /// </summary>
        public ToStringVisitor(int defaultCapacityInBytes)
        {
            // Capacities below 128 are rejected, so 128 is the smallest initial buffer.
            Asserter.AssertNotLessThan("defaultCapacityInBytes", 128, defaultCapacityInBytes);

            _output = new StringBuilder(defaultCapacityInBytes);
        }

        /// <see cref="IVisitor.Visit(FENSALIX.Framework.Patterns.Visitor.IVisitable)"/>
        public override void Visit(IVisitable invitee)
        {
            // Outputs are concatenated with no separator, so visiting "ab" then "c" yields "abc".
            _output.Append(invitee.ToString());
        }

        /// <summary>
        /// overridden ToString method simply calls the internal StringBuilder ToString
        /// </summary>
        public override string ToString()
        {
            return _output.ToString();
        }
    }
}
