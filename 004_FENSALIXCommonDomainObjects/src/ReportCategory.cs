/*
 * Lists the numeric IDs of the report categories, one to nine, and gives the reportCategory XML
 * tag through a static property and both tag overrides.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReportCategory : IDMapBase
	{
		public const Int32 Production = 1;
		public const Int32 Sales = 2;
		public const Int32 Accounting = 3;
		public const Int32 Repair = 4;
		public const Int32 Labor = 5;
		public const Int32 Parts = 6;
		public const Int32 Estimating = 7;
		public const Int32 Customer = 8;
		/// <summary>
		/// ReportCategoryCollection leaves this ID out when writing for versions before Version38.
		/// </summary>
		public const Int32 ContactCenter = 9;

		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		#region Overrides of XmlConvertableBase

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		protected override string xmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		static class XmlTag
		{
			public const String Root = "reportCategory";
		}

		#endregion
	}
}
