/*
 * A repair order as used in a timecard session. It holds an ID, an optional labor assignment ID, a
 * number, an owner contact, a vehicle, an optional target date, a flag for whether the repair plan
 * is editable, and its labor accounts. As a TimecardSessionJobBase, it exposes a static XmlRoot so
 * containers can recognise it by element name. Scalar properties have private setters, so their
 * values come only from the constructor or ReadXml, while the LaborAccounts list stays open to
 * callers. Serialization is positional, with the owner contact nested between the scalar fields
 * and the labor accounts last.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public class TimecardSessionRepairOrder : TimecardSessionJobBase
{
    private long _id;
    private long? _laborAssignmentID;
    private string _number;
    private ContactSimple _owner;
    private string _vehicle;
    private DateTime? _targetDate;
    private bool _isRepairPlanEditable;

    /// <summary>
    /// A readonly field, so the list instance never changes. The constructor copies entries into
    /// it, and ReadXml clears it before refilling.
    /// </summary>
    public readonly List<LaborAccount> LaborAccounts = new List<LaborAccount>();

    public TimecardSessionRepairOrder()
    {
    }

    public TimecardSessionRepairOrder(long id,
                                      long? laborAssignmentID,
                                      string number,
                                      ContactSimple owner,
                                      string vehicle,
                                      DateTime? targetDate,
                                      bool isRepairPlanEditable,
                                      ICollection<LaborAccount> laborAccounts)
    {
        ID = id;
        LaborAssignmentID = laborAssignmentID;
        Number = number;
        Owner = owner;
        Vehicle = vehicle;
        TargetDate = targetDate;
        IsRepairPlanEditable = isRepairPlanEditable;
        // A null laborAccounts argument is accepted and leaves the list empty.
        if (laborAccounts != null)
        {
            foreach (LaborAccount laborAccount in laborAccounts)
            {
                LaborAccounts.Add(laborAccount);
            }
        }
    }

    public long ID
    {
        get { return _id; }
        private set { _id = value; }
    }

    public long? LaborAssignmentID
    {
        get { return _laborAssignmentID; }
        private set { _laborAssignmentID = value; }
    }

    public string Number
    {
        get { return _number; }
        private set { _number = value; }
    }

    public ContactSimple Owner
    {
        get { return _owner; }
        private set { _owner = value; }
    }

    public string Vehicle
    {
        get { return _vehicle; }
        private set { _vehicle = value; }
    }

    public DateTime? TargetDate
    {
        get { return _targetDate; }
        private set { _targetDate = value; }
    }

    public bool IsRepairPlanEditable
    {
        get { return _isRepairPlanEditable; }
        private set { _isRepairPlanEditable = value; }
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
        ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
        LaborAssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
        Number = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Number);
        // The owner contact is read with the ReadFullXml overload that takes no version number,
        // and the returned object is cast back to ContactSimple.
        Owner = (ContactSimple)new ContactSimple().ReadFullXml(xmlReader);
        Vehicle = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Vehicle);
        TargetDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.TargetDate);
        IsRepairPlanEditable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRepairPlanEditable);
        // Cleared first, so reading into an instance that already holds accounts does not keep the
        // old ones.
        LaborAccounts.Clear();
        CollectionXmlConverter.ReadFullVersionXml(
            xmlReader, versionNumber, LaborAccounts, XmlTag.LaborAccounts);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        // Writes from the backing fields, in the same order that ReadXml fills them through the
        // private setters.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborAssignmentID, _laborAssignmentID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Number, _number);
        // The owner is written without a null check, so it must be set before this object is
        // written.
        _owner.WriteFullXml(xmlWriter);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Vehicle, _vehicle);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TargetDate, _targetDate);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairPlanEditable, _isRepairPlanEditable);
        CollectionXmlConverter.WriteFullVersionXml(
            xmlWriter, versionNumber, LaborAccounts, XmlTag.LaborAccounts);
    }

    /// <summary>
    /// There is no tag for the owner, because ContactSimple writes its own root element.
    /// </summary>
    private static class XmlTag
    {
        public const string Root = "timecardSessionRepairOrder";
        public const string ID = "id";
        public const string LaborAssignmentID = "laborAssignmentID";
        public const string Number = "number";
        public const string Vehicle = "vehicle";
        public const string TargetDate = "targetDate";
        public const string IsRepairPlanEditable = "isRepairPlanEditable";
        public const string LaborAccounts = "laborAccounts";
    }
}
}
