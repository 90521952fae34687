/*
 * Answers a geography request with a list of repair facility groups, which it reads and writes
 * through CollectionXmlConverter under the geographyDataResponse tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class GeographyDataResponse : DataResponseBase
    {
		#region Properties
		/// <summary>
		/// Null after the default constructor; ReadXml and the list constructor are the only places
		/// that assign it.
		/// </summary>
		private List<RepairFacilityGroup> _repairFacilitiyGroups;
		public List<RepairFacilityGroup> RepairFacilityGroups
        {
			get { return _repairFacilitiyGroups; }
        } 
		#endregion

		#region Constructors
		public GeographyDataResponse()
        {}

		public GeographyDataResponse(List<RepairFacilityGroup> repairFacilitiyGroups)
        {
            _repairFacilitiyGroups = repairFacilitiyGroups;
        }
		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
        {
            // A new list is made on every read, so a second read does not add to the groups from
            // the first.
            _repairFacilitiyGroups = new List<RepairFacilityGroup>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _repairFacilitiyGroups);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
            CollectionXmlConverter.WriteFullXml(xmlWriter, _repairFacilitiyGroups);
		}
		#endregion

		static class XmlTag
		{
            public const String Root = "geographyDataResponse";
		}
	}
}
