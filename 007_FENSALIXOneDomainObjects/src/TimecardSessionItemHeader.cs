/*
 * A header for one item within a timecard session. It holds the item's ID, the owning session's
 * ID, the job it is for, a labor account, start, last-update and optional end times, and a
 * completion flag. Every property is settable, so callers update an item in place. The job is
 * polymorphic: ReadXml picks TimecardSessionRepairOrder or TimecardSessionTeam by the current
 * element name. That choice works because WriteXml lets the job write its own root tag.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardSessionItemHeader : XmlVersionConvertableBase
{
    private long _id;
    private long _sessionID;
    private TimecardSessionJobBase _job;
    private LaborAccount _laborAccount;
    private DateTime _startDateTime;
    private DateTime _lastUpdateDateTime;
    private DateTime? _endDateTime;
    private bool _isComplete;

    public TimecardSessionItemHeader()
    {
    }

    /// <summary>
    /// Starts an item as open: no end time, IsComplete false, and the last-update time equal to the
    /// start time. For a start of 08:00, both StartDateTime and LastUpdateDateTime read 08:00 until
    /// changed.
    /// </summary>
    public TimecardSessionItemHeader(long id,
                                     long sessionID,
                                     TimecardSessionJobBase job,
                                     LaborAccount laborAccount,
                                     DateTime startDateTime)
    {
        _id = id;
        _sessionID = sessionID;
        _job = job;
        _laborAccount = laborAccount;
        _startDateTime = startDateTime;
        _lastUpdateDateTime = startDateTime;
        _endDateTime = null;
        _isComplete = false;
    }

    public long ID
    {
        get { return _id; }
        set { _id = value; }
    }

    public long SessionID
    {
        get { return _sessionID; }
        set { _sessionID = value; }
    }

    public TimecardSessionJobBase Job
    {
        get { return _job; }
        set { _job = value; }
    }

    public LaborAccount LaborAccount
    {
        get { return _laborAccount; }
        set { _laborAccount = value; }
    }

    public DateTime StartDateTime
    {
        get { return _startDateTime; }
        set { _startDateTime = value; }
    }

    public DateTime LastUpdateDateTime
    {
        get { return _lastUpdateDateTime; }
        set { _lastUpdateDateTime = value; }
    }

    public DateTime? EndDateTime
    {
        get { return _endDateTime; }
        set { _endDateTime = value; }
    }

    public bool IsComplete
    {
        get { return _isComplete; }
        set { _isComplete = value; }
    }

    public override string XmlTagRoot
    {
        get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
        _id = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
        _sessionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.SessionID);
        // Branches on the job's root tag. Any other element means there is no job, and the reader
        // is left in place for the labor account check.
        if (xmlReader.Name == TimecardSessionRepairOrder.XmlRoot)
        {
            _job = new TimecardSessionRepairOrder();
            _job.ReadFullXml(xmlReader, versionNumber);
        }
        else if (xmlReader.Name == TimecardSessionTeam.XmlRoot)
        {
            _job = new TimecardSessionTeam();
            _job.ReadFullXml(xmlReader, versionNumber);
        }
        else
        {
            _job = null;
        }
        // The optional labor account follows the job and is detected by name in the same way.
        if (xmlReader.Name == LaborAccount.XmlRoot)
        {
            _laborAccount = new LaborAccount();
            _laborAccount.ReadFullXml(xmlReader, versionNumber);
        }
        else
        {
            _laborAccount = null;
        }
        _startDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDateTime);
        _lastUpdateDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.LastUpdateDateTime);
        _endDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.EndDateTime);
        _isComplete = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionID, _sessionID);
        // The job and labor account are written only when set, and nothing stands in their place.
        // The reader therefore infers their absence from the name of the next element.
        if (_job != null)
        {
            _job.WriteFullXml(xmlWriter, versionNumber);
        }
        if (_laborAccount != null)
        {
            _laborAccount.WriteFullXml(xmlWriter, versionNumber);
        }
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDateTime, _startDateTime);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastUpdateDateTime, _lastUpdateDateTime);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EndDateTime, _endDateTime);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, _isComplete);
    }

    /// <summary>
    /// There are no tags here for the job or labor account, because those types write their own
    /// root elements.
    /// </summary>
    private static class XmlTag
    {
        public const string Root = "timecardSessionItemHeader";
        public const string ID = "id";
        public const string SessionID = "sessionID";
        public const string StartDateTime = "startDateTime";
        public const string LastUpdateDateTime = "lastUpdateDateTime";
        public const string EndDateTime = "endDateTime";
        public const string IsComplete = "isComplete";
    }
}
}
