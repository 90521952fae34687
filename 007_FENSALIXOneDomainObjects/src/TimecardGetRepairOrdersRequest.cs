/*
 * A request naming a worker and a repair facility by ID, serialized as two required integer
 * elements in a fixed order that ReadXml reads back in the same order. Unlike the response types,
 * it overrides the unversioned ReadXml and WriteXml, which take no version number.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
public sealed class TimecardGetRepairOrdersRequest : XmlConvertableBase
{
    private int _workerID;
    private int _repairFacilityID;

    /// <summary>
    /// Leaves both IDs at zero until ReadXml fills them.
    /// </summary>
    public TimecardGetRepairOrdersRequest()
    {
    }

    public TimecardGetRepairOrdersRequest(int workerID, int repairFacilityID)
    {
        _workerID = workerID;
        _repairFacilityID = repairFacilityID;
    }

    public int WorkerID
    {
        get { return _workerID; }
    }

    public int RepairFacilityID
    {
        get { return _repairFacilityID; }
    }

    public override string XmlTagRoot
    {
        get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reading is positional, so the workerID element must come before repairFacilityID.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
        _workerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
        _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, _workerID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
    }

    private static class XmlTag
    {
        public const string Root = "timecardGetRepairOrdersRequest";
        public const string WorkerID = "workerID";
        public const string RepairFacilityID = "repairFacilityID";
    }
}
}
