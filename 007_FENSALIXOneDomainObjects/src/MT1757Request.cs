namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    using System.Xml;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to move an estimate to a team's pay sheet.
    /// </summary>
    public sealed class MT1757Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// These tag names are the wire contract, including the exact capitalization of each
            /// name, because element lookup is case-sensitive in XML.
            /// </summary>
            public const string Root = "mt1757Request";
            public const string PaysheetID = "paysheetID";
            public const string AbstractWorkerID = "abstractWorkerID";
            public const string RepairOrderID = "RepairOrderID";
            public const string LaborAccountID = "laborAccountID";
        }

        #region Construction ...

        /// <summary>
        /// Used by the XML framework; all IDs are 0 until ReadXml runs.
        /// </summary>
        public MT1757Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1757Request" /> class.
        /// </summary>
        /// <param name="paysheetID"> the ID of the paysheet.</param>
        /// <param name="abstractWorkerID"> the ID of the Abstract Worker </param>
        /// <param name="repairOrderID"> the ID of the repair order </param>
        /// <param name="laborAccountID"> the ID of the labor account </param>
        public MT1757Request(Int64 paysheetID, Int32 abstractWorkerID, Int64 repairOrderID, Int32 laborAccountID)
        {
            PaysheetID = paysheetID; 
            AbstractWorkerID = abstractWorkerID;
            RepairOrderID = repairOrderID;
            LaborAccountID = laborAccountID;
        }
        #endregion

        #region Data properties...

        /// <summary>
        /// Gets the ID of the paysheet.
        /// </summary>
        public Int64 PaysheetID
        {
            get { return _paysheetID; }
            private set { _paysheetID = value; }
        }

        /// <summary>
        /// Gets the Abstract Worker ID.
        /// </summary>
        public Int32 AbstractWorkerID
        {
            get { return _abstractWorkerID; }
            private set { _abstractWorkerID = value; }
        }

        /// <summary>
        /// Gets the repair order ID.
        /// </summary>
        public Int64 RepairOrderID
        {
            get { return _repairOrderID; }
            private set { _repairOrderID = value; }
        }

        /// <summary>
        /// Gets the labor account ID.
        /// </summary>
        public Int32 LaborAccountID
        {
            get { return _laborAccountID; }
            private set { _laborAccountID = value; }
        }

        #endregion

        #region XML Reading...

        /// <summary>
        /// Gets the string containing the roots XML
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in all of the objects data from the given xml reader.
        /// </summary>
        /// <param name="xmlReader"> the reader to extract the data from </param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The four required elements are read in the order paysheet, worker, repair order,
            // then labor account.
            PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
            AbstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
            // The repair order ID is looked up under the tag exactly as declared, so the sender
            // must use the same casing.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            LaborAccountID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LaborAccountID);
        }

        /// <summary>
        /// Writes all of the objects data to the given xml writer.
        /// </summary>
        /// <param name="xmlWriter"> xmlWriter to write data to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must mirror ReadXml element by element.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetID, PaysheetID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, AbstractWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAccountID, LaborAccountID);
        }

        #endregion
        
        #region Data members...

        /// <summary>
        /// Holds the ID of the paysheet.
        /// </summary>
        private Int64 _paysheetID;

        /// <summary>
        /// Holds the ID of the Abstract Worker.
        /// </summary>
        private Int32 _abstractWorkerID;

        /// <summary>
        /// Holds the repair order ID.
        /// </summary>
        private Int64 _repairOrderID;

        /// <summary>
        /// Holds the labor account ID.
        /// </summary>
        private Int32 _laborAccountID;
        #endregion

    }
}
