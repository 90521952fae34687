/*
 * Holds an estimate as in-memory sections (envelope, administration one and two, line items,
 * labor, material, part and other profiles, id-and-tax info, tax profile, subtotals, total,
 * vehicle and Ems201NonOemSupplier rows) and moves them to and from XML. ReadXml dispatches on
 * each lowercased section name in whatever order the sections arrive. WriteXml emits them in one
 * fixed order that ends with ven. Labor and material profiles sit in dictionaries keyed by each
 * profile's Type, the other repeated sections in lists, and the rest as single objects that stay
 * null until read. EmsDocumentBase's identity and version strings come from the envelope, and the
 * VIN from the vehicle.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class Ems201EstimateDocument : EmsDocumentBase
	{
        public const string ElementTypeDescription = "Ems201Estimate";
		#region Fields
		/// <summary>
		/// Never null: it is initialised here and only swapped for a freshly read instance, so the
		/// envelope getters need no null check.
		/// </summary>
		private Ems201Envelope _envelope = new Ems201Envelope();
		private Ems201AdministrationOne _adminOne;
		private Ems201AdministrationTwo _adminTwo;
		/// <summary>
		/// The list and dictionary fields are created once and never replaced. ReadXml adds to
		/// them, so reading twice, or meeting a section twice, accumulates entries.
		/// </summary>
		private List<Ems201LineItem> _lineItems = new List<Ems201LineItem>();
		/// <summary>
		/// Keyed by the Type each labor profile gets from its own ReadXml. Because entries are
		/// added with Dictionary.Add, keys must be unique and non-null.
		/// </summary>
		private Dictionary<string, Ems201LaborProfile> _laborProfiles = new Dictionary<string, Ems201LaborProfile>();
		private Dictionary<string, Ems201MaterialProfile> _materialProfiles = new Dictionary<string, Ems201MaterialProfile>();
		private List<Ems201PartProfile> _partProfiles = new List<Ems201PartProfile>();
		/// <summary>
		/// These hold one object each and stay null until their section supplies content: other
		/// profile, id-and-tax info, tax profile, total and vehicle.
		/// </summary>
		private Ems201OtherProfile _otherProfile;
		private Ems201IdAndTaxInfo _idAndTaxInfo;
		private Ems201TaxProfile _taxProfile;
		private List<Ems201SubTotal> _subTotals = new List<Ems201SubTotal>();		
		private Ems201Total _total;
		private Ems201Vehicle _vehicle;
		private List<Ems201NonOemSupplier> _nonOemSuppliers = new List<Ems201NonOemSupplier>();
		#endregion Fields

		#region Construction
		public Ems201EstimateDocument() { }

		public Ems201EstimateDocument(string documentFileName, DateTime documentModifiedDate)
			: base(documentFileName, documentModifiedDate) { }
		#endregion Construction

		#region Properties
		public Ems201Envelope Envelope
		{
			get { return _envelope; }
		}

		public Ems201AdministrationOne AdminOne
		{
			get { return _adminOne; }
		}

		public Ems201AdministrationTwo AdminTwo
		{
			get { return _adminTwo; }
		}

		public List<Ems201LineItem> LineItems
		{
			get { return _lineItems; }
		}

		/// <summary>
		/// Returns the live dictionary, so changes made through it are exactly what WriteXml
		/// writes.
		/// </summary>
		public Dictionary<string, Ems201LaborProfile> LaborProfiles
		{
			get { return _laborProfiles; }
		}

		public Dictionary<string, Ems201MaterialProfile> MaterialProfiles
		{
			get { return _materialProfiles; }
		}

		public List<Ems201PartProfile> PartProfiles
		{
			get { return _partProfiles; }
		}

		public Ems201OtherProfile OtherProfile
		{
			get { return _otherProfile; }
		}

		public Ems201IdAndTaxInfo IdAndTaxInfo
		{
			get { return _idAndTaxInfo; }
		}

		public Ems201TaxProfile TaxProfile
		{
			get { return _taxProfile; }
		}

		public List<Ems201SubTotal> SubTotals
		{
			get { return _subTotals; }
		}		

		public Ems201Total Total
		{
			get { return _total; }
		}

		public Ems201Vehicle Vehicle
		{
			get { return _vehicle; }
		}

		public List<Ems201NonOemSupplier> NonOemSuppliers
		{
			get { return _nonOemSuppliers; }
		}
		#endregion Properties

		#region public methods
		protected override string getEmsVersion()
		{
  			return _envelope.CiecaEmsVersionNumber;
		}

		protected override string getEmsEstimatingPlatform()
		{
			return _envelope.EstimatingPlatform;
		}

		protected override string getEmsTransactionType()
		{
			return _envelope.TransactionType;
		}
		
		/// <summary>
		/// Null when no veh section has been read.
		/// </summary>
		protected override string getVehicleVin()
		{
			if (_vehicle != null)
			{
 				return _vehicle.VIN;
			}
   			return null;
		}

		protected override string getUniqueFileIdentifier()
		{
			return _envelope.UniqueFileIdentifier;
		}
		#endregion public methods

		#region private methods
		protected override string getEstimateFileIdentifier()
		{
			return _envelope.EstimateFileIdentifier;
		}

		protected override string getEstSwVersion()
		{
			return _envelope.SoftwareVersion;
		}
		#endregion private methods

		#region XmlConvertableBase
		public override void ReadXml(XmlReader xmlReader)
		{
			// These must be the first two elements, in this order, matching what WriteXml writes
			// first.
			DocumentFileName = XmlUtility.ReadRequiredElement(xmlReader, BaseXmlTag.DocumentFileName);
			DocumentModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, BaseXmlTag.DocumentModifiedDateTime);

			// Loops until the reader returns to the root's depth. Each case must consume its
			// section entirely, or the same node would be dispatched again.
			while (xmlReader.Depth > 0)
			{				
				// Section names are lowercased to match the lowercase constants, while row names
				// are compared case-sensitively.
				switch (xmlReader.Name.ToLower())
				{
					case BaseXmlTag.Env:
						xmlReader.ReadStartElement();
						_envelope = new Ems201Envelope();
						_envelope.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Ad1:
						xmlReader.ReadStartElement();
						_adminOne = new Ems201AdministrationOne();
						_adminOne.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Ad2:
						xmlReader.ReadStartElement();
						_adminTwo = new Ems201AdministrationTwo();
						_adminTwo.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Lin:
						// An empty list section arrives self-closing. ReadStartElement on such an
						// element would leave no end tag for the ReadEndElement below, so one Read
						// is used instead.
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						// A list section's end tag is read after its rows, also when it holds none;
						// a self-closing section is stepped past above.
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							// Each line item's ReadXml has to move the reader past its own row.
							// The loop ends at the first node not named row.
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201LineItem lineItem = new Ems201LineItem();
								lineItem.ReadXml(xmlReader);
								_lineItems.Add(lineItem);
							}
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pfl:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201LaborProfile laborProfile = new Ems201LaborProfile();
								laborProfile.ReadXml(xmlReader);
								// A second profile with the same Type makes Dictionary.Add throw
								// ArgumentException and abort the read. For example, two rows with
								// one Type fail on the second row.
								_laborProfiles.Add(laborProfile.Type, laborProfile);
							}
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pfm:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201MaterialProfile materialProfile = new Ems201MaterialProfile();
								materialProfile.ReadXml(xmlReader);
								// Keyed the same way as labor profiles: one entry per material
								// Type, and a repeated Type throws.
								_materialProfiles.Add(materialProfile.Type, materialProfile);
							}
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pfp:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201PartProfile partProfile = new Ems201PartProfile();
								partProfile.ReadXml(xmlReader);
								// Part profiles are kept in a list, unlike labor and material
								// profiles, so repeated rows are all kept, in document order.
								_partProfiles.Add(partProfile);
							}
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pfo:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						// The other profile is a single object. It is built only when the first
						// child is a row, and its ReadXml receives the reader positioned on that
						// row.
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							_otherProfile = new Ems201OtherProfile();
							_otherProfile.ReadXml(xmlReader);
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pfh:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						// Unlike pfo and pft, no row is looked for here; the id-and-tax object's
						// ReadXml gets the reader just inside pfh.
						_idAndTaxInfo = new Ems201IdAndTaxInfo();
						_idAndTaxInfo.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Pft:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						// Follows the pfo pattern: the tax profile is created only when a row
						// follows the start tag.
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							_taxProfile = new Ems201TaxProfile();
							_taxProfile.ReadXml(xmlReader);
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Stl:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201SubTotal subTotal = new Ems201SubTotal();
								subTotal.ReadXml(xmlReader);
								_subTotals.Add(subTotal);
							}
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Ttl:
						// WriteXml always writes the ttl wrapper, so a document without a total
						// produces an empty ttl. This branch steps past it and leaves _total null.
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						_total = new Ems201Total();
						_total.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Veh:
						xmlReader.ReadStartElement();
						_vehicle = new Ems201Vehicle();
						_vehicle.ReadXml(xmlReader);
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Ven:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						if (xmlReader.Name == BaseXmlTag.Row)
						{
							while (xmlReader.Name == BaseXmlTag.Row)
							{
								Ems201NonOemSupplier nonOemSupplier = new Ems201NonOemSupplier();
								nonOemSupplier.ReadXml(xmlReader);
								_nonOemSuppliers.Add(nonOemSupplier);
							}
						}
						xmlReader.ReadEndElement();
						break;
					default:
						// Unrecognised sections are read whole and discarded, so they do not
						// survive a round trip through WriteXml.
						xmlReader.ReadOuterXml();
						break;
				}
			}						
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, BaseXmlTag.DocumentFileName, DocumentFileName);
			XmlUtility.WriteRequiredElement(xmlWriter, BaseXmlTag.DocumentModifiedDateTime, DocumentModifiedDateTime);

			xmlWriter.WriteStartElement(BaseXmlTag.Env);
			_envelope.WriteXml(xmlWriter);
			xmlWriter.WriteEndElement();

			if (_adminOne != null)
			{
				xmlWriter.WriteStartElement(BaseXmlTag.Ad1);
				_adminOne.WriteXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			if (_adminTwo != null)
			{
				xmlWriter.WriteStartElement(BaseXmlTag.Ad2);
				_adminTwo.WriteXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			// Every wrapper from lin through stl is always written, empty when there is no row or
			// object. XmlWriter closes an empty wrapper in self-closing form, which the
			// IsEmptyElement branches in ReadXml expect.
			xmlWriter.WriteStartElement(BaseXmlTag.Lin);
			for (int i = 0; i < _lineItems.Count; i++)
			{
				_lineItems[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pfl);
			// The dictionary key itself is not written; on reading, it is rebuilt from each
			// profile's Type.
			foreach (string type in _laborProfiles.Keys)
			{
				_laborProfiles[type].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pfm);
			foreach (string type in _materialProfiles.Keys)
			{
				_materialProfiles[type].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pfp);
			for (int i = 0; i < _partProfiles.Count; i++)
			{
				_partProfiles[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pfo);
			// pfo, pfh and pft keep their wrappers when their object is null, so an estimate
			// without them reads back with those fields still null.
			if (_otherProfile != null)
			{
				 _otherProfile.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pfh);
			if (_idAndTaxInfo != null)
			{
				_idAndTaxInfo.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Pft);
			if (_taxProfile != null)
			{
				_taxProfile.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			xmlWriter.WriteStartElement(BaseXmlTag.Stl);
			for (int i = 0; i < _subTotals.Count; i++)
			{
				_subTotals[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

   			// The total keeps its wrapper when empty; the vehicle, like the administration
   			// sections, is written only when present.
   			xmlWriter.WriteStartElement(BaseXmlTag.Ttl);
			if (_total != null)
			{
				_total.WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			if (_vehicle != null)
			{
				xmlWriter.WriteStartElement(BaseXmlTag.Veh);
				_vehicle.WriteXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			// The supplier wrapper is always written last, empty when the list has no rows.
			xmlWriter.WriteStartElement(BaseXmlTag.Ven);
			for (int i = 0; i < _nonOemSuppliers.Count; i++)
			{
				_nonOemSuppliers[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();
		}
		#endregion XmlConvertableBase
	}
}
