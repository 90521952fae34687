/*
 * Holds three lists: assigned repair orders, teams and unassigned open repair orders. Each list is
 * serialized inside its own wrapper element, in that order. ReadXml replaces each list with a new
 * one and handles the three wrappers alike, so their order on the wire must match WriteXml. The
 * constructor stores the caller's lists themselves rather than copies, so later changes the caller
 * makes are seen here.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardGetRepairOrdersResponse : XmlVersionConvertableBase
{
    private List<TimecardSessionRepairOrder> _assignedRepairOrders;
    private List<TimecardSessionTeam> _teams;
    private List<TimecardSessionRepairOrder> _unassignedOpenRepairOrders;

    /// <summary>
    /// Leaves all three lists null. WriteXml enumerates them directly, so an instance made this way
    /// needs ReadXml to run before it is written.
    /// </summary>
    public TimecardGetRepairOrdersResponse()
    {
    }

    public TimecardGetRepairOrdersResponse(List<TimecardSessionRepairOrder> assignedRepairOrders,
                                           List<TimecardSessionTeam> teams,
                                           List<TimecardSessionRepairOrder> unassignedOpenRepairOrders)
    {
        _assignedRepairOrders = assignedRepairOrders;
        _teams = teams;
        _unassignedOpenRepairOrders = unassignedOpenRepairOrders;
    }

    public List<TimecardSessionRepairOrder> AssignedRepairOrders
    {
        get { return _assignedRepairOrders; }
    }

    public List<TimecardSessionTeam> Teams
    {
        get { return _teams; }
    }

    public List<TimecardSessionRepairOrder> UnassignedOpenRepairOrders
    {
        get { return _unassignedOpenRepairOrders; }
    }

    public override string XmlTagRoot
    {
        get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
        // A fresh list is made on each read, so reading twice into one object never mixes old and
        // new entries.
        _assignedRepairOrders = new List<TimecardSessionRepairOrder>();
        // An empty wrapper is self-closing and is passed with a single Read. Otherwise
        // ReadStartElement checks the tag, the loop reads children while the current element is a
        // repair order, and ReadEndElement closes the wrapper.
        if (xmlReader.IsEmptyElement)
        {
            xmlReader.Read();
        }
        else
        {
            xmlReader.ReadStartElement(XmlTag.AssignedRepairOrders);
            while (xmlReader.Name == TimecardSessionRepairOrder.XmlRoot)
            {
                var repairOrder = new TimecardSessionRepairOrder();
                repairOrder.ReadFullXml(xmlReader, versionNumber);
                _assignedRepairOrders.Add(repairOrder);
            }
            xmlReader.ReadEndElement(); // assignedRepairOrders
        }

        _teams = new List<TimecardSessionTeam>();
        if (xmlReader.IsEmptyElement)
        {
            xmlReader.Read();
        }
        else
        {
            xmlReader.ReadStartElement(XmlTag.Teams);
            // The loop ends at the first element not named as a team, which must be the teams end
            // tag for ReadEndElement to succeed.
            while (xmlReader.Name == TimecardSessionTeam.XmlRoot)
            {
                var team = new TimecardSessionTeam();
                team.ReadFullXml(xmlReader, versionNumber);
                _teams.Add(team);
            }
            xmlReader.ReadEndElement(); // teams
        }

        _unassignedOpenRepairOrders = new List<TimecardSessionRepairOrder>();
        if (xmlReader.IsEmptyElement)
        {
            xmlReader.Read();
        }
        else
        {
            xmlReader.ReadStartElement(XmlTag.UnassignedOpenRepairOrders);
            // Both repair-order lists use the same child tag, so only the surrounding wrapper
            // tells assigned orders from unassigned ones.
            while (xmlReader.Name == TimecardSessionRepairOrder.XmlRoot)
            {
                var repairOrder = new TimecardSessionRepairOrder();
                repairOrder.ReadFullXml(xmlReader, versionNumber);
                _unassignedOpenRepairOrders.Add(repairOrder);
            }
            xmlReader.ReadEndElement(); // unassignedOpenRepairOrders
        }
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
        // Every wrapper is written even for an empty list. For example, zero teams gives a
        // self-closing teams element, which matches the IsEmptyElement branch in ReadXml.
        xmlWriter.WriteStartElement(XmlTag.AssignedRepairOrders);
        foreach (TimecardSessionRepairOrder repairOrder in _assignedRepairOrders)
        {
            repairOrder.WriteFullXml(xmlWriter, versionNumber);
        }
        xmlWriter.WriteEndElement(); // assignedRepairOrders
        xmlWriter.WriteStartElement(XmlTag.Teams);
        foreach (TimecardSessionTeam team in _teams)
        {
            team.WriteFullXml(xmlWriter, versionNumber);
        }
        xmlWriter.WriteEndElement(); // teams
        xmlWriter.WriteStartElement(XmlTag.UnassignedOpenRepairOrders);
        foreach (TimecardSessionRepairOrder repairOrder in _unassignedOpenRepairOrders)
        {
            repairOrder.WriteFullXml(xmlWriter, versionNumber);
        }
        xmlWriter.WriteEndElement(); // unassignedOpenRepairOrders
    }

    private static class XmlTag
    {
        public const string Root = "timecardGetRepairOrdersResponse";
        public const string AssignedRepairOrders = "assignedRepairOrders";
        public const string Teams = "teams";
        public const string UnassignedOpenRepairOrders = "unassignedOpenRepairOrders";
    }
}
}
