using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Business class to contain search criteria used to find raw tasks.
    /// </summary>
    public sealed class TaskAdminSearchCriteria
    {
        /// <summary>
        /// Search history far back as this date (inclusive).
        /// </summary>
        private DateTime? _fromDate;

        /// <summary>
        /// Search history back to this date (inclusive).
        /// </summary>
        private DateTime? _toDate;

        /// <summary>
        /// Unique identifier for a particular run instance of a message passed to a task DbWorkflow.
        /// </summary>
        private Guid? _guid;

        /// <summary>
        /// Guid used to correlate different runs of the same message passed to a task DbWorkflow.
        /// </summary>
        private Guid? _correlationGuid;

        #region Properties
        /// <summary>
        /// Gets/sets a valid from date.
        /// </summary>
        public DateTime? FromDate
        {
            // Null means no lower bound is applied by this object.
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        /// <summary>
        /// Gets/sets a valid to date.
        /// </summary>
        public DateTime? ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }

        /// <summary>
        /// Gets/sets a valid GUID.
        /// </summary>
        public Guid? Guid
        {
            // Null means this criterion is not set.
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// Gets/sets a valid correlationid.
        /// </summary>
        public Guid? CorrelationGuid
        {
            get { return _correlationGuid; }
            set { _correlationGuid = value; }
        }
        #endregion
        
    }
}
