using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Diagnostics;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Simple vehicle type that stores the year, make, and model.
	/// </summary>
	[DebuggerDisplay("VehicleSimple: {GetDescription}")]
	public sealed class VehicleSimple : XmlConvertableBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public VehicleSimple()
		{
		}

		#region Properties
		/// <summary>
		/// Short description for the vehicle, includes year, make, and model.
		/// </summary>
		public string Description { get { return VehicleUtility.GetDescription(this); } }
		/// <summary>
		/// The model year.
		/// </summary>
        
        public short? Year { get; set; }

		/// <summary>
		/// The make.
		/// </summary>
		public string Make { get; set; }
		/// <summary>
		/// The model name
		/// </summary>
		public string Model { get; set; }

		#endregion Properties

		#region IConvertableXML methods

		/// <summary>
		/// Element names are the stored contract; Year, Make and Model must keep these tags to
		/// round-trip existing data.
		/// </summary>
		private class XmlTag
		{
			public const string Root = "vehicleSimple";
			public const string Year = "year";
			public const string Make = "make";
			public const string Model = "model";
		}

        #region IConvertableXml methods

        public override string XmlTagRoot { get { return XmlTag.Root; } }

		/// <summary>
		/// Read order matches WriteXml: year, then make, then model. Absent elements leave the
		/// properties null.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			Year = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.Year);
			Make = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Make);
			Model = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Model);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			// A null year goes to the optional writer as null rather than zero.
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Year, this.Year);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Make, this.Make);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Model, this.Model);
		}

		#endregion IConvertableXml methods

		#endregion IConvertableXml methods
    }
}
