/*
 * Carries the result of a last-session lookup and converts it to and from XML: an optional worker,
 * a server date-time, a count of session seconds for today, repair facilities, assignable labor
 * accounts, log entries and an optional session header. WriteXml emits these in a fixed order, and
 * ReadXml consumes them in that same order from a forward-only reader, so the two methods must
 * change together. The optional worker and session header are recognised on read by the current
 * element's name. On read, both lists are cleared and refilled, while the repair facilities object
 * is read into the existing instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardGetLastSessionResponse : XmlVersionConvertableBase
{
    /// <summary>
    /// These are readonly fields, so callers can change the list contents but never swap the lists
    /// themselves. ReadXml clears and refills these same instances.
    /// </summary>
    public readonly List<LaborAccount> AssignableLaborAccounts = new List<LaborAccount>();
    public readonly List<TimecardLogEntry> LogEntries = new List<TimecardLogEntry>();
    private TimecardWorker _worker;
    private DateTime _currentServerDateTime;
    private int _totalSessionSecondsToday;
    private RepairFacilities _repairFacilities;
    private TimecardSessionHeader _sessionHeader;

    /// <summary>
    /// Creates an empty RepairFacilities because ReadXml reads into the existing instance instead
    /// of creating one.
    /// </summary>
    public TimecardGetLastSessionResponse()
    {
        RepairFacilities = new RepairFacilities();
    }

    /// <summary>
    /// The constructor copies the elements of both lists into this object's own lists, so later
    /// changes to the caller's lists do not show here. A null list makes AddRange throw, and
    /// repairFacilities goes through the setter, which rejects null.
    /// </summary>
    public TimecardGetLastSessionResponse(TimecardWorker worker,
                                          DateTime currentServerDateTime,
                                          int totalSessionSecondsToday,
                                          IList<LaborAccount> assignableLaborEntries,
                                          TimecardSessionHeader sessionHeader,
                                          IList<TimecardLogEntry> logEntries,
                                          RepairFacilities repairFacilities)
    {
        _worker = worker;
        _currentServerDateTime = currentServerDateTime;
        _totalSessionSecondsToday = totalSessionSecondsToday;
        AssignableLaborAccounts.AddRange(assignableLaborEntries);
        _sessionHeader = sessionHeader;
        RepairFacilities = repairFacilities;
        LogEntries.AddRange(logEntries);
    }

    public TimecardWorker Worker
    {
        get { return _worker; }
    }

    public DateTime CurrentServerDateTime
    {
        get { return _currentServerDateTime; }
    }

    public int TotalSessionSecondsToday
    {
        get { return _totalSessionSecondsToday; }
    }

    public TimecardSessionHeader SessionHeader
    {
        get { return _sessionHeader; }
    }

    public RepairFacilities RepairFacilities
    {
        get { return _repairFacilities; }
        // Rejecting null here lets ReadXml and WriteXml use RepairFacilities without their own
        // null checks.
        set
        {
            Asserter.AssertIsNotNull("RepairFacilities", value);
            _repairFacilities = value;
        }
    }

    public override string XmlTagRoot
    {
        get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
        // The worker is optional and is detected by the current element name. When it is absent
        // the field is set to null, so no worker from an earlier read remains.
        if (xmlReader.Name == AbstractWorker.XmlRootTag)
        {
            _worker = new TimecardWorker();
            _worker.ReadFullXml(xmlReader, versionNumber);
        }
        else
        {
            _worker = null;
        }
        _currentServerDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CurrentServerDateTime);
        _totalSessionSecondsToday = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TotalSessionSecondsToday);
        // Relies on a RepairFacilities instance already existing, from the constructor or the
        // setter.
        RepairFacilities.ReadFullXml(xmlReader, versionNumber);
        AssignableLaborAccounts.Clear();
        // WriteXml always writes this wrapper. With no accounts it has no content, which XmlWriter
        // emits as a self-closing tag with no end tag, so one Read moves past it. A wrapper with
        // children is opened with its tag checked, looped over and closed.
        if (xmlReader.IsEmptyElement)
        {
            xmlReader.Read();
        }
        else
        {
            xmlReader.ReadStartElement(XmlTag.AssignableLaborAccounts);
            // The loop stops at the first element that is not a labor account. That element must
            // be the wrapper's end tag for ReadEndElement to succeed.
            while (xmlReader.Name == LaborAccount.XmlRoot)
            {
                var laborAccount = new LaborAccount();
                laborAccount.ReadFullXml(xmlReader, versionNumber);
                AssignableLaborAccounts.Add(laborAccount);
            }
            xmlReader.ReadEndElement();
        }
        LogEntries.Clear();
        if (xmlReader.IsEmptyElement)
        {
            xmlReader.Read();
        }
        else
        {
            xmlReader.ReadStartElement(XmlTag.LogEntries);
            while (xmlReader.Name == TimecardLogEntry.XmlRoot)
            {
                var logEntry = new TimecardLogEntry();
                logEntry.ReadFullXml(xmlReader, versionNumber);
                LogEntries.Add(logEntry);
            }
            xmlReader.ReadEndElement();
        }
        // The session header comes last and is optional, and it is detected by name in the same
        // way as the worker.
        if (xmlReader.Name == TimecardSessionHeader.XmlRoot)
        {
            _sessionHeader = new TimecardSessionHeader();
            _sessionHeader.ReadFullXml(xmlReader, versionNumber);
        }
        else
        {
            _sessionHeader = null;
        }
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        if (_worker != null)
        {
            _worker.WriteFullXml(xmlWriter, versionNumber);
        }
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CurrentServerDateTime, _currentServerDateTime);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalSessionSecondsToday, _totalSessionSecondsToday);
        Asserter.AssertIsNotNull("RepairFacilities", RepairFacilities);
        RepairFacilities.WriteFullXml(xmlWriter, versionNumber);
        // Both wrappers are written even when empty, because ReadXml expects them at this
        // position.
        xmlWriter.WriteStartElement(XmlTag.AssignableLaborAccounts);
        foreach (LaborAccount laborAccount in AssignableLaborAccounts)
        {
            laborAccount.WriteFullXml(xmlWriter, versionNumber);
        }
        xmlWriter.WriteEndElement();
        xmlWriter.WriteStartElement(XmlTag.LogEntries);
        foreach (TimecardLogEntry logEntry in LogEntries)
        {
            logEntry.WriteFullXml(xmlWriter, versionNumber);
        }
        xmlWriter.WriteEndElement();
        if (_sessionHeader != null)
        {
            _sessionHeader.WriteFullXml(xmlWriter, versionNumber);
        }
    }

    private static class XmlTag
    {
        public const string Root = "timecardGetLastSessionResponse";
        public const string CurrentServerDateTime = "currentServerDateTime";
        public const string TotalSessionSecondsToday = "TotalSessionSecondsToday";
        public const string AssignableLaborAccounts = "assignableLaborAccounts";
        public const string LogEntries = "logEntries";
    }
}
}
