namespace FENSALIX.Common.DomainObjects.StandardDatabaseEvent
{
    /// <summary>
    /// Container for the Event Topics for the Standard Database change events.
    /// </summary>
    /// <remarks>
    /// The naming convention is to have "topic://" precede a "context" string which is
    /// terminated by a single character forward slash '/'.  The "context" must be a 
    /// dot-separated string, with the exception of the last token.  The last token is
    /// called the "eventname" and can have more physical separators (like _).
    /// 
    /// topic://&lt;application>/&lt;entity>_&lt;action>
    /// </remarks>
    public sealed class EventTopicNames
    {
        /// <summary>
        /// The Event Topic Description for the Standard Database Initial Download Event
        /// </summary>
        public const string DatabaseDvdDateAvailable = "topic://standarddatabase/database_dvd_dateavailable";
    }
}
