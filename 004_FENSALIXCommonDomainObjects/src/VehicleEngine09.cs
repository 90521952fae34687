using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A vehicle engine corresponds to the engine element of the FENSALIX shop.
	/// </summary>
	[Obsolete]
	public class VehicleEngine09 : CodeMapBase
	{
		#region Properties

		/// <summary>
		/// Same root tag as VehicleEngine, so both types read and write one element name.
		/// </summary>
		protected override string xmlTagRoot { get { return XmlTag.Root; } }
		public static string XmlTagRoot { get { return XmlTag.Root; } }

		#endregion Properties
		private class XmlTag: CodeMapBase.XmlTag
		{
			public const string Root = "engine";
		}
	}
}
