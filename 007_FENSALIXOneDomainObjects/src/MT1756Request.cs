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
    public sealed class MT1756Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// These tag names must match the server's element names exactly.
            /// </summary>
            public const string Root = "mt1756Request";
            public const string PaysheetID = "paysheetID";
            public const string AbstractWorkerID = "abstractWorkerID";
            public const string TeamID = "teamID";
        }

        #region Construction ...

        /// <summary>
        /// Used by the XML framework; all IDs are 0 until ReadXml runs.
        /// </summary>
        public MT1756Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1756Request" /> class.
        /// </summary>
        /// <param name="paysheetID"> the ID of the paysheet to approve/unapprove.</param>
        /// <param name="abstractWorkerID"> the ID of the Abstract Worker </param>
        /// <param name="teamID"> the ID of the team </param>
        public MT1756Request(Int64 paysheetID, Int32 abstractWorkerID, Int32 teamID)
        {
            PaysheetID = paysheetID; 
            AbstractWorkerID = abstractWorkerID;
            TeamID = teamID;
        }
        #endregion

        #region Data properties...

        /// <summary>
        /// Gets the ID of the paysheet to approve/unapprove.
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
        /// Gets the team ID.
        /// </summary>
        public Int32 TeamID
        {
            get { return _teamID; }
            private set { _teamID = value; }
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
            // The required elements are read in a fixed order: paysheet, worker, then team.
            PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
            AbstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
            // TeamID comes last in both ReadXml and WriteXml, and changing only one side breaks
            // the round trip.
            TeamID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TeamID);
        }

        /// <summary>
        /// Writes all of the objects data to the given xml writer.
        /// </summary>
        /// <param name="xmlWriter"> xmlWriter to write data to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must mirror ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetID, PaysheetID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, AbstractWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TeamID, TeamID);
        }

        #endregion
        
        #region Data members...

        /// <summary>
        /// Holds the ID of the paysheet to approve/unapprove.
        /// </summary>
        private Int64 _paysheetID;

        /// <summary>
        /// Holds the ID of the Abstract Worker.
        /// </summary>
        private Int32 _abstractWorkerID;

        /// <summary>
        /// Holds the ID of the team.
        /// </summary>
        private Int32 _teamID;
        #endregion

    }
}
