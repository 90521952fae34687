/*
 * Represents one report view from a search and maps it to and from a <reportViewSearchResult>
 * element, using a version number. Values arrive through the six-argument constructor or through
 * ReadXml, and every setter is private. Category is embedded as its own element, named by
 * ReportCategory.XmlRootTag. The reportDefinitionID element exists in the XML only from version
 * 13.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReportViewSearchResult : XmlVersionConvertableBase
	{
	    private static class XmlTag
		{
			public const string Root = "reportViewSearchResult";
			public const string ID = "id";
			public const string ReportDefinitionID = "reportDefinitionID";
			public const string Type = "type";
			public const string Name = "name";
			public const string Description = "description";
		}
		
		public ReportViewSearchResult()
        {}
        
		public ReportViewSearchResult(int id, short reportDefinitionID, ReportViewType reportViewType, ReportCategory category, string name, string description)
        {
            ID = id;
            ReportDefinitionID = reportDefinitionID;
            Type = reportViewType;
            Category = category;
            Name = name;
            Description = description;
        }
        
        #region Properties
        
        public int ID { get; private set; }        
     
        public short ReportDefinitionID { get; private set; }        
        
        public ReportViewType Type { get; private set; }

        public ReportCategory Category { get; private set; }        
        
        public string Name { get; private set; }
        
        public string Description { get; private set; }
        
        #endregion
        
        #region XmlVersionConvertableBase Implementations
                
        /// <summary>
        /// A static copy of the root tag for callers that have no instance. XmlTagRoot returns the
        /// same constant.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }
        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
            // Below version 13 this element is not read, and ReportDefinitionID keeps its default
            // of 0. For example, version 12 reads id and then goes straight to type.
            if (versionNumber >= 13)
                ReportDefinitionID = xmlReader.ReadRequiredElementAsInt16(XmlTag.ReportDefinitionID);
            Type = xmlReader.ReadRequiredElementAsEnumName<ReportViewType>(XmlTag.Type);
            // Category is read as a nested ReportCategory element named by
            // ReportCategory.XmlRootTag rather than by a tag from this class, and WriteXml uses
            // the same name.
            Category = xmlReader.ReadRequiredElement<ReportCategory>(ReportCategory.XmlRootTag);
            Name = xmlReader.ReadRequiredElement(XmlTag.Name);
            Description = xmlReader.ReadRequiredElement(XmlTag.Description);
        }
        
        /// <summary>
        /// Writes in the order ReadXml reads: id, the version-gated reportDefinitionID, type,
        /// category, name, description.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            // ReportDefinitionID is written only when the version gate at 13 allows it, and
            // ReadXml reads it under the same gate.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.ReportDefinitionID, versionNumber, 13, ReportDefinitionID);
            xmlWriter.WriteRequiredElement(XmlTag.Type, Type);
            xmlWriter.WriteRequiredElement(ReportCategory.XmlRootTag, Category);
            xmlWriter.WriteRequiredElement(XmlTag.Name, Name);
            xmlWriter.WriteRequiredElement(XmlTag.Description, Description);
        }
        #endregion     
    }    
}
