using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request for MT1200 to add additional repair time
    /// </summary>
    public sealed class MT1200Request : XmlConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "mt1200Request";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string ExpectedDateTime = "expectedDateTime";
            public const string Notes = "notes";
        }

        #endregion

        #region Public properties
        /// <summary>
        /// ID of the RepairOrder
        /// </summary>
        public long RepairOrderID { get; set;}

        /// <summary>
        /// Repair Order Item ID of the affected Repair Order Item
        /// </summary>
        public long RepairOrderItemID { get; set;}

        /// <summary>
        /// Expected DateTime for the Repair Order Item repair.
        /// </summary>
        public DateTime? ExpectedDateTime { get; set; }  
		/// <summary>
        /// A notes field, for advisors to enter additional, human-oriented information about this request.
        /// </summary>
        public string Notes { get; set; }
        #endregion

        #region Overrides
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// The IDs are required. ExpectedDateTime and Notes may be absent, in which case they read
        /// as null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
            ExpectedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpectedDateTime);
            Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
        }

        /// <summary>
        /// Null optional values are written as omitted elements, which ReadXml turns back into
        /// null.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpectedDateTime, ExpectedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Notes, Notes);
        }
        #endregion
    }
}
