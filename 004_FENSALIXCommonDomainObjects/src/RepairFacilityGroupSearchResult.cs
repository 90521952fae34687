/*
 * Represents one repair-facility group row (id, name and count) from a search and maps it to and
 * from a <repairFacilityGroupSearchResult> element. Its properties are read-only. Values enter
 * either through the three-argument constructor or through ReadXml, which assigns the backing
 * fields directly. All three elements are required, and they are written and read in the order id,
 * name, count.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{  
    /// <summary>
    /// A container for the RepairFacilityGroup search Result view
    /// </summary>
    public class RepairFacilityGroupSearchResult : XmlConvertableBase
    {
        #region Xml '<repairFacilityGroupSearchResult>' Construction
                
        private static class XmlTag
		{
			public const string Root = "repairFacilityGroupSearchResult";
			public const string ID = "id";
			public const string Name = "name";
			public const string Count = "count";
		}

		public RepairFacilityGroupSearchResult()
		{			
		}

		/// <summary>
		/// Arguments go straight into the backing fields without checks, so a null name or a
		/// negative count is kept as given.
		/// </summary>
		public RepairFacilityGroupSearchResult(long id, string name, int count)
		{
            _id = id;
            _name = name;
            _count = count;
		}
        #endregion      
        
        #region Properties

        private long _id;
        public long ID
        {
            get { return _id; }
        }        

        private string _name;		
        public string Name
        {
            get { return _name; }            
        }        

        private int _count;		
        /// <summary>
        /// Only exposes the value; the count is not computed here but comes from the constructor or
        /// from the count element.
        /// </summary>
        public int Count
        {
            get { return _count;  }    
        }        
        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion
        
        #region XmlConvertableBase Implementations
                                
        public override void ReadXml(XmlReader xmlReader)        
        {
            _id = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);            
            _name = xmlReader.ReadRequiredElement(XmlTag.Name);
            _count = xmlReader.ReadRequiredElementAsInt32(XmlTag.Count);                    
        }                       
                        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ID, _id);
            xmlWriter.WriteRequiredElement(XmlTag.Name, _name);
            xmlWriter.WriteRequiredElement(XmlTag.Count, _count);
        }
        #endregion        
    }
}
