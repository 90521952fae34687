/*
 * AdminEvent is a plain data holder recording when an administrative event happened, the logon
 * behind it and its type. It does no validation and has no XML conversion of its own.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class AdminEvent
    {
        #region Instance Properties

        public DateTime CreatedDateTime
        {
            get { return _createdDateTime; }
            set { _createdDateTime = value; }
        }

        public string CreatedByLogon
        {
            get { return _createdByLogon; }
            set { _createdByLogon = value; }
        }

        public AdminEventType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion Instance Properties

        public AdminEvent()
        { }

        private DateTime _createdDateTime;
        private string _createdByLogon;
        private AdminEventType _type;
    }
}
