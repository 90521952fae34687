/*
 * Extends RepairMethodData with a bookmark's ID, repair order ID, notes and creation time, and
 * serializes these after the base class's elements under a bookmarkInfo root. The full constructor
 * copies an existing RepairMethodData through the base copy constructor. As a result, the new
 * bookmark shares that source's AssociatedMotorData object rather than getting its own.
 */
using System;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class BookmarkInfo : RepairMethodData
    {
        #region Constants
        #region XmlTag internal class
        internal static class XmlTag
        {
            public const string Root = "bookmarkInfo";
            public const string BookmarkID = "bookmarkID";
            public const string RepairOrderID = "repairOrderID";
            public const string Notes = "notes";
            public const string CreatedDateTime = "createdDateTime";
        }
        #endregion
        #endregion

        #region Public Properties
        public long BookmarkID { get; set; }
        public long RepairOrderID { get; set; }
        public string Notes { get; set; }
        public DateTime CreatedDateTime { get; set; }
        #endregion
        #region Constructor(s)
        public BookmarkInfo()
        {
        }

        public BookmarkInfo(long repairOrderID, string notes, RepairMethodData repairMethodData)
            : base(repairMethodData)
        {
            // A new bookmark gets -1 here instead of the default 0, and ReadXml overwrites it with
            // the stored value.
            BookmarkID = -1;
            RepairOrderID = repairOrderID;
            Notes = notes;
            // Local time from DateTime.Now, taken once when the object is built, not when it is
            // written.
            CreatedDateTime = DateTime.Now;             
        }
        #endregion

        #region XmlConvertableBase Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The base fields, including the nested motor data, are read first, matching the order
            // in which WriteXml writes them, so both methods must keep the base call at the top.
            base.ReadXml(xmlReader, versionNumber);
            BookmarkID = xmlReader.ReadRequiredElementAsInt64(XmlTag.BookmarkID);
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            Notes = xmlReader.ReadOptionalElement(XmlTag.Notes);
            CreatedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreatedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // Writing the base elements first keeps the layout in step with ReadXml; moving this
            // call in one method but not the other would misalign the elements.
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.BookmarkID, BookmarkID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.Notes, Notes);
            xmlWriter.WriteRequiredElement(XmlTag.CreatedDateTime, CreatedDateTime);
        }
        #endregion
    }
}
