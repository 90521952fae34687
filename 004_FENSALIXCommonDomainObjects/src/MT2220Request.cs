/*
 * Names a repair order and a saved form for message type 2220, writing the repair order ID first
 * and then the form as its own full element. ReadXml reads them in the same order and creates a
 * new SavedForm, which fills itself using the caller's version number.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request object from MT ID 2220.
    /// Retrieves a previously saved form. Retrieves a list of previously saved forms (manage saved forms) 
    /// </summary>
    public sealed class MT2220Request : XmlVersionConvertableBase
    {
        public MT2220Request()
        {
        }

        public MT2220Request(long repairOrderID, SavedForm form)
        {
            RepairOrderID = repairOrderID;
            Form = form;
        }

        public long RepairOrderID { get; set; }

        public SavedForm Form { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);

            Form = new SavedForm();
            Form.ReadFullXml(xmlReader, versionNumber);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);

            // Form is written without a null check, so it must be set, by the constructor, the
            // setter or ReadXml, before this runs.
            Form.WriteFullXml(xmlWriter, versionNumber);
        }

        private static class XmlTag
        {
            public const string Root = "mt2220Request";
            public const string RepairOrderID = "repairOrderID";
        }

        #endregion
    }

}
