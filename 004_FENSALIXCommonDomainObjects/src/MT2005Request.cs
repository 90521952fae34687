/*
 * Carries a set of repair order ids as an mt2005Request message. The array starts empty and the
 * setter asserts that it is not null; both constructors and ReadXml go through that check.
 * WriteXml wraps the ids in a repairOrderIDs element with one repairOrderID child per id, and
 * ReadXml walks that same shape.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT2005Request : XmlConvertableBase
    {
        #region private fields
        /// <summary>
        /// Starts as an empty array, so a default-constructed instance writes an empty
        /// repairOrderIDs wrapper rather than reaching a null in the foreach.
        /// </summary>
        private long[] _repairOrderIDs = new long[0];
        #endregion

        public MT2005Request() { }

        public MT2005Request(long repairOrderID)
        {
            // The single-id constructor wraps its value in a one-element array, so both
            // constructors share the array form.
            RepairOrderIDs = new[] { repairOrderID };
        }

        public MT2005Request(long[] repairOrderIDs)
        {
            RepairOrderIDs = repairOrderIDs;
        }

        #region Properties

        public long[] RepairOrderIDs
        {
            get { return _repairOrderIDs; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrderIDs", value);
                _repairOrderIDs = value;
            }
        }

        #endregion

        #region methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The reader must already be positioned on the repairOrderIDs wrapper; any other node
            // name trips this assertion.
            Asserter.Assert(xmlReader.Name == XmlTag.RepairOrderIDs, string.Format("Invalid Xml Node [{0}] detected.", xmlReader.Name));

            List<long> repairOrderIDList = new List<long>();
            // A self-closing <repairOrderIDs/> has no end tag, so it is consumed with a single
            // Read and yields an empty array instead of going through ReadStartElement and
            // ReadEndElement.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
            }
            else
            {
                xmlReader.ReadStartElement(XmlTag.RepairOrderIDs);
                // Loops while the current node is a repairOrderID element, with each helper call
                // consuming one child. For example, children 5 and 9 give {5, 9}. The loop ends at
                // the wrapper's end tag, which ReadEndElement then consumes.
                while (xmlReader.Name == XmlTag.RepairOrderID)
                {
                    repairOrderIDList.Add(XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID));
                }
                xmlReader.ReadEndElement();
            }
            RepairOrderIDs = repairOrderIDList.ToArray();
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTag.RepairOrderIDs);
            foreach (long repairOrderID in RepairOrderIDs)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, repairOrderID);
            }
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region grouped constants

        private sealed class XmlTag
        {
            #region Constants

            public const string Root = "mt2005Request";

            public const string RepairOrderIDs = "repairOrderIDs";

            public const string RepairOrderID = "repairOrderID";

            #endregion
        } 

        #endregion
    }
}
