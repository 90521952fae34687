/*
 * Carries a request naming a repair order and an estimate by their IDs and converts it to and from
 * unversioned XML. Both IDs are required elements, read and written in the same order, so ReadXml
 * depends on WriteXml's sequence.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects 
{
    public sealed class MT0430Request : XmlConvertableBase 
    {
        private long _repairOrderID;
        private long _estimateID;

        public MT0430Request()
        {
        }

        public MT0430Request(long repairOrderID, long estimateID)
        {
            RepairOrderID = repairOrderID;
            EstimateID = estimateID;
        }

        /// <summary>
        /// Private setters over explicit fields mean that only the constructor and ReadXml change
        /// the IDs after creation.
        /// </summary>
        public long RepairOrderID 
        { 
            get
            {
                return _repairOrderID;
            } 
            private set
            {
                _repairOrderID = value;
            }
        }

        public long EstimateID 
        {
            get
            {
                return _estimateID;
            }
            private set
            {
                _estimateID = value;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// A parameterless instance keeps both IDs at 0 until this method fills them.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader) 
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            EstimateID = xmlReader.ReadRequiredElementAsInt64(XmlTag.EstimateID);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.EstimateID, EstimateID);
        }

        sealed class XmlTag 
        {
            public const string Root = "mt0430Request";
            public const string RepairOrderID = "repairOrderID"; 
            public const string EstimateID = "estimateID"; 
        }
    }
}
