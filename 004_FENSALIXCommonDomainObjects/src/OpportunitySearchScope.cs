namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// Opportunity Search Scope Type Enumerated Type.
    /// </summary>
    public enum OpportunitySearchScope
    {
        /// <summary>
        /// Scope type is new
        /// </summary>
        New = 0,

        /// <summary>
        /// Scope type is Opportunities
        /// </summary>
        Opportunities = 1,

        /// <summary>
        /// Scope type is all.
        /// </summary>
        All = 2,
    }
}
