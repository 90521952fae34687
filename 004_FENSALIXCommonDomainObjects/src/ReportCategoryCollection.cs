/*
 * Keyed collection of report categories that writes versioned XML and holds back categories the
 * target version does not know.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	[XmlSchemaVersion(1.2)]
	[XmlVersionSchemaVersion(Versions.Version38, 1.3)]
	public class ReportCategoryCollection : ReferenceDataEntryDictWrapper<Int32, ReportCategory>
	{
		public ReportCategoryCollection()
		{
		}

		public ReportCategoryCollection(IList<ReportCategory> list, DateTime modifiedDateTime) : base(list, modifiedDateTime)
		{
		}

		#region Overrides of ReferenceDataEntryDictWrapper<int,ReportCategory>

		/// <summary>
		/// For example, with categories 1 through 9 stored and a version below Versions.Version38,
		/// only 1 through 8 are written; at Version38 or later the base writes all of them.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			if (versionNumber < Versions.Version38)
			{
                	// Ignore reportCategory 9 (Contact Center) when writing older XML.  We don't want them to fail on the new enumerated value.
				    CollectionXmlConverter.WriteVersionXml(xmlWriter,versionNumber,Dictionary.Values.Where(category => category.ID != ReportCategory.ContactCenter).ToList());
			}
		    else
			{
				base.WriteXml(xmlWriter, versionNumber);
		    }
		}
		#endregion
    }
}
