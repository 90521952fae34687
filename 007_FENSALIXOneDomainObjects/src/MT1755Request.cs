namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System;
    using System.Xml;
    
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// Contains all the information required to approve/unapprove an appraisers pay sheet.
    /// </summary>
    public sealed class MT1755Request : XmlConvertableBase
    {
        /// <summary>
        /// This class contains the XML tags for this class
        /// </summary>
        sealed class XmlTag
        {
            /// <summary>
            /// These tag names must match the server's element names exactly.
            /// </summary>
            public const string Root = "mt1755Request";
            public const string PaysheetID = "paysheetID";
            public const string AbstractWorkerID = "abstractWorkerID";
        }

        #region Construction ...

        /// <summary>
        /// Used by the XML framework; both IDs are 0 until ReadXml runs.
        /// </summary>
        public MT1755Request() {}

        /// <summary>
        /// Creates a new instance of the <see cref="MT1755Request" /> class.
        /// </summary>
        /// <param name="paysheetID"> the ID of the paysheet to approve/unapprove.</param>
        /// <param name="abstractWorkerID"> the ID of the Abstract Worker </param>
        public MT1755Request(Int64 paysheetID, Int32 abstractWorkerID)
        {
            PaysheetID = paysheetID; 
            AbstractWorkerID = abstractWorkerID;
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
            // The paysheet ID must precede the worker ID, the same order WriteXml uses.
            PaysheetID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PaysheetID);
            // The worker ID is read as Int32, so a value outside the 32-bit range fails to parse.
            AbstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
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
        #endregion

    }
}
