/*
 * Returns the correspondence documents and saved forms for message type 2000 as two lists, each
 * inside its own wrapper element. The documents go through the plain collection converter, while
 * the saved forms use the versioned one, so each saved form is converted with the caller's version
 * number. Reads follow the same order: documents first, then forms.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 2000.
    /// Retrieve form correspondence documents.
    /// </summary>
    public sealed class MT2000Response : XmlVersionConvertableBase
    {
        public readonly List<CorrespondenceDocument> CorrespondenceDocuments = new List<CorrespondenceDocument>();

        public readonly List<SavedForm> SavedForms = new List<SavedForm>();

        public MT2000Response()
        {
        }

        /// <summary>
        /// The readonly lists can be replaced only in a constructor, and this one stores the
        /// caller's list instances rather than copies, so later changes to those lists show through
        /// here.
        /// </summary>
        public MT2000Response(List<CorrespondenceDocument> correspondenceDocuments, List<SavedForm> savedForms)
        {
            CorrespondenceDocuments = correspondenceDocuments;
            SavedForms = savedForms;
        }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            CollectionXmlConverter.ReadFullXml(xmlReader, CorrespondenceDocuments, XmlTag.CorrespondenceDocuments);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, SavedForms, XmlTag.SavedForms);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, CorrespondenceDocuments, XmlTag.CorrespondenceDocuments);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, SavedForms, XmlTag.SavedForms);
        }

        private static class XmlTag
        {
            public const string Root = "mt2000Response";
            public const string CorrespondenceDocuments = "correspondenceDocuments";
            public const string SavedForms = "savedForms";
        }

        #endregion
    }
}
