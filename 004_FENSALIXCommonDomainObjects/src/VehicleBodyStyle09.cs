using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A vehicle body style corresponds to the vehicle element of the FENSALIX shop and usually corresponds to one or more
	/// VeDiS body styles with the addition of a "Not Applicable" or an "Unknown" body style.
	/// </summary>
	[Obsolete]
	public class VehicleBodyStyle09 : CodeMapBase
	{
		#region Properties

		/// <summary>
		/// Same root tag as VehicleBodyStyle, so documents of either type use one element name.
		/// </summary>
		protected override string xmlTagRoot { get { return XmlTag.Root; } }
		public static string XmlTagRoot { get { return XmlTag.Root; } }

		#endregion Properties
		private class XmlTag: CodeMapBase.XmlTag
		{
			public const string Root = "bodyStyle";
		}
	}
}
