namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System.Xml;

    using FENSALIX.Framework.Xml;
    using FENSALIX.Framework;

    #endregion

    /// <summary>
    /// Contains all the information to change staged estimate entry status modes on an estimate.
    /// </summary>
    public sealed class MT1641Request : XmlConvertableBase
    {
        #region Constants...

        /// <summary>
        /// The tag names form the XML contract with the server and must stay identical on both the
        /// reading and the writing side.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt1641Request";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string IsComplete = "isComplete";

        }

        #endregion
        #region Data members...

        /// <summary>
        /// Gets the id of the labor assignment to modify.
        /// </summary>
        /// <value>
        /// the id of the labor assignment to modify
        /// </value>
        public long LaborAssignmentID {get; private set;}

        /// <summary>
        /// Gets whether or not this is a complete labor assignment .
        /// </summary>
        /// <value>
        /// Whether or not this is a complete labor assignment .
        /// </value>
        public bool IsComplete { get; private set;}

        #endregion

        /// <summary>
        /// The parameterless constructor is used before ReadXml fills the properties, so the ID
        /// stays 0 and IsComplete stays false until then.
        /// </summary>
        public MT1641Request() { }

        /// <summary>
        /// Create a new mt1641Request.
        /// </summary>
        /// <param name="laborAssignmentID">
        /// the labor assignment ID to modify
        /// </param>
        /// <param name="isComplete">
        /// Whether or not this is a complete labor assignment .
        /// </param>
        public MT1641Request(long laborAssignmentID, bool isComplete)
        {
            LaborAssignmentID = laborAssignmentID;
            IsComplete = isComplete;
        }

        #region XML Reading

        /// <summary>
        /// Gets the XML root tag name for this object.
        /// </summary>
        /// <value>
        /// the XML root tag name for this object.
        /// </value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read from the provided XML Reader.
        /// </summary>
        /// <param name="xmlReader">
        /// the reader to read the attributes and elements from

        /// </param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The labor assignment ID is read as a 64-bit value, so the writer must keep emitting
            // it as a long for the values to round-trip.
            this.LaborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
            // IsComplete follows the ID both here and in WriteXml, and reordering only one side
            // makes the required read fail.
            this.IsComplete = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The element order here mirrors ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, LaborAssignmentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, IsComplete);
        }
        #endregion

    }
}
