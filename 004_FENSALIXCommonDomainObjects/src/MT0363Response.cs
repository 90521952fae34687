/*
 * Returns an action result and a 64-bit note ID as XML under the mt0363Response root. The result
 * is sent as its integer value: WriteXml casts it to int and ReadXml reads it back by enum ID.
 * Both elements are required. The properties have private setters, so their values come only from
 * the two-argument constructor or from ReadXml.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0363Response : XmlConvertableBase
    {
        #region XmlConvertableBase Memmbers

        private static class XmlTag
        {
            public const string Root = "mt0363Response";
            public const string Result = "result";
            public const string NoteID = "noteID";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            // Both directions use the numeric value, so renaming an ActionResult member leaves the
            // XML unchanged but renumbering one changes it.
            Result = XmlUtility.ReadRequiredElementAsEnumID<ActionResult>(xmlReader, XmlTag.Result);
            NoteID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.NoteID);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Result, (int)Result);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NoteID, NoteID);
        }
        #endregion

        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0363Response()
        {
            // Intentionally left blank
        }
        /// <summary>
        /// Neither value is checked; a NoteID of 0, for example, is stored and written like any
        /// other.
        /// </summary>
        public MT0363Response(ActionResult result, long noteID)
        {
            Result = result;
            NoteID = noteID;
        }

        #endregion

        #region Properties

        public ActionResult Result { get; private set; }
        public long NoteID { get; private set; }

        #endregion
    }
}
