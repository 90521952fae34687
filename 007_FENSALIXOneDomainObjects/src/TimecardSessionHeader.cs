/*
 * A session header for one worker at one repair facility. It holds required IDs and a clock-in
 * time, a nullable hourly pay and clock-out time, and a list of item headers. Fields are
 * serialized in a fixed order, with Items last inside an items wrapper handled by
 * CollectionXmlConverter. ReadXml reads them back in that same order. ClockOutDateTime is the only
 * property with a setter, so a session can be closed without rebuilding the header.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardSessionHeader : XmlVersionConvertableBase
{
    private long _id;
    private int _workerID;
    private int _repairFacilityID;
    private decimal? _hourlyPayAmount;
    private DateTime _clockInDateTime;
    private DateTime? _clockOutDateTime;

    /// <summary>
    /// A readonly field, so the list instance never changes. The constructor leaves it empty, and
    /// ReadXml passes this same list to CollectionXmlConverter to fill.
    /// </summary>
    public readonly List<TimecardSessionItemHeader> Items = new List<TimecardSessionItemHeader>();

    public TimecardSessionHeader()
    {
    }

    /// <summary>
    /// Items is not a parameter, so callers add item headers to the Items list after construction.
    /// </summary>
    public TimecardSessionHeader(long id,
                                 int workerID,
                                 int repairFacilityID,
                                 decimal? hourlyPayAmount,
                                 DateTime clockInDateTime,
                                 DateTime? clockOutDateTime)
    {
        _id = id;
        _workerID = workerID;
        _repairFacilityID = repairFacilityID;
        _hourlyPayAmount = hourlyPayAmount;
        _clockInDateTime = clockInDateTime;
        _clockOutDateTime = clockOutDateTime;
    }

    public long ID
    {
        get { return _id; }
    }

    public int WorkerID
    {
        get { return _workerID; }
    }

    public int RepairFacilityID
    {
        get { return _repairFacilityID; }
    }

    public decimal? HourlyPayAmount
    {
        get { return _hourlyPayAmount; }
    }

    public DateTime ClockInDateTime
    {
        get { return _clockInDateTime; }
    }

    public DateTime? ClockOutDateTime
    {
        get { return _clockOutDateTime; }
        // Setting a time marks the session as clocked out, and setting null makes ClockOutDateTime
        // empty again.
        set { _clockOutDateTime = value; }
    }

    public static string XmlRoot
    {
        get { return XmlTag.Root; }
    }

    public override string XmlTagRoot
    {
        get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
        // ID is read as a 64-bit value while WorkerID and RepairFacilityID are 32-bit, matching
        // the types WriteXml writes.
        _id = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
        _workerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
        _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        // Both pay and clock-out go through the optional-element helpers, because their fields are
        // nullable.
        _hourlyPayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.HourlyPayAmount);
        _clockInDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
        _clockOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
        // Items are read last, so any new element must go at the same position in both ReadXml and
        // WriteXml.
        CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Items, XmlTag.Items);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, _workerID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HourlyPayAmount, _hourlyPayAmount);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, _clockInDateTime);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClockOutDateTime, _clockOutDateTime);
        CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Items, XmlTag.Items);
    }

    private static class XmlTag
    {
        public const string Root = "timecardSessionHeader";
        public const string ID = "id";
        public const string WorkerID = "workerID";
        public const string RepairFacilityID = "repairFacilityID";
        public const string HourlyPayAmount = "hourlyPayAmount";
        public const string ClockInDateTime = "clockInDateTime";
        public const string ClockOutDateTime = "clockOutDateTime";
        public const string Items = "items";
    }
}
}
