/*
 * One timecard log entry, serialized in a fixed order: an optional labor account, an allocation
 * text, a required start time, then a nullable end time and hour amount. Those last three go
 * through XmlUtility's optional-element helpers on both read and write. An entry that is still
 * open can therefore carry a null EndDateTime.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardLogEntry : XmlVersionConvertableBase
{
    private LaborAccount _laborAccount;
    private string _allocatedTo;
    private DateTime _startDateTime;
    private DateTime? _endDateTime;
    private decimal? _accruedHours;

    public TimecardLogEntry()
    {
    }

    public TimecardLogEntry(LaborAccount laborAccount,
                            string allocatedTo,
                            DateTime startDateTime,
                            DateTime? endDateTime,
                            decimal? accruedHours)
    {
        _laborAccount = laborAccount;
        _allocatedTo = allocatedTo;
        _startDateTime = startDateTime;
        _endDateTime = endDateTime;
        _accruedHours = accruedHours;
    }

    public LaborAccount LaborAccount
    {
        get { return _laborAccount; }
    }

    public string AllocatedTo
    {
        get { return _allocatedTo; }
    }

    public DateTime StartDateTime
    {
        get { return _startDateTime; }
    }

    public DateTime? EndDateTime
    {
        get { return _endDateTime; }
    }

    /// <summary>
    /// Backed by the value stored under the accruedHours element.
    /// </summary>
    public decimal? AllocatedHours
    {
        get { return _accruedHours; }
    }

    /// <summary>
    /// Exposes the root tag statically, so containing types can recognise an entry by the reader's
    /// current element name before reading it.
    /// </summary>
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
        // The labor account is detected by element name. When it is absent the field is set to
        // null, so no value from an earlier read remains.
        if (xmlReader.Name == LaborAccount.XmlRoot)
        {
            _laborAccount = new LaborAccount();
            _laborAccount.ReadFullXml(xmlReader, versionNumber);
        }
        else
        {
            _laborAccount = null;
        }
        // The reader only moves forward, so this read order must mirror WriteXml.
        _allocatedTo = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AllocatedTo);
        _startDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDateTime);
        _endDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.EndDateTime);
        _accruedHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.AccruedHours);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        // The labor account is written only when present, which matches the name check in ReadXml.
        if (_laborAccount != null)
        {
            _laborAccount.WriteFullXml(xmlWriter, versionNumber);
        }
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AllocatedTo, _allocatedTo);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDateTime, _startDateTime);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EndDateTime, _endDateTime);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccruedHours, _accruedHours);
    }

    private static class XmlTag
    {
        public const string Root = "timecardLogEntry";
        public const string AllocatedTo = "allocatedTo";
        public const string StartDateTime = "startDateTime";
        public const string EndDateTime = "endDateTime";
        public const string AccruedHours = "accruedHours";
    }
}
}
