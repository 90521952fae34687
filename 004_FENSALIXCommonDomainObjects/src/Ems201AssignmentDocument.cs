/*
 * Holds an assignment as in-memory sections (an envelope, two optional administration sections, a
 * subtotal list, a total and a vehicle) and moves them to and from XML. ReadXml takes the sections
 * in whatever order they arrive, dispatching on each lowercased element name. WriteXml emits them
 * in the fixed order env, ad1, ad2, stl, ttl, veh. The identity and version strings that
 * EmsDocumentBase exposes are read from the envelope, and the VIN from the vehicle when one has
 * been read.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class Ems201AssignmentDocument : EmsDocumentBase
	{
        public const string ElementTypeDescription = "Ems201Assignment";
		#region Fields
		/// <summary>
		/// Never null: it is created here and only ever replaced by a freshly read instance, so the
		/// envelope getters and WriteXml use it without checks.
		/// </summary>
		private Ems201Envelope _envelope = new Ems201Envelope();
		private Ems201AdministrationOne _adminOne;
		private Ems201AdministrationTwo _adminTwo;
		/// <summary>
		/// Created once and never replaced. ReadXml appends to it, so reading two stl sections, or
		/// reading into a document that already has rows, adds up the rows instead of resetting
		/// them.
		/// </summary>
		private List<Ems201SubTotal> _subTotals = new List<Ems201SubTotal>();		
		private Ems201Total _total;
		private Ems201Vehicle _vehicle;
		#endregion Fields

		#region Construction
		public Ems201AssignmentDocument() { }

		public Ems201AssignmentDocument(string documentFileName, DateTime documentModifiedDate)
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
		/// Returns null when no veh section has been read, and that null surfaces through the base
		/// VehicleVin property.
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
			DocumentFileName = XmlUtility.ReadRequiredElement(xmlReader, BaseXmlTag.DocumentFileName);
			DocumentModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, BaseXmlTag.DocumentModifiedDateTime);

			// Dispatches until the reader is back at the root's depth. Every case must consume its
			// whole section, or the loop would see the same node again.
			while (xmlReader.Depth > 0)
			{				
				// Section names are lowercased before they are matched against the lowercase
				// BaseXmlTag constants, so ENV and env both match. Row names below are compared as
				// written.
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
					// WriteXml closes a subtotal section that has no rows as a self-closing
					// element. A single Read steps past it, because that element has no end tag
					// for ReadEndElement to consume.
					case BaseXmlTag.Stl:
						if (xmlReader.IsEmptyElement)
						{
							xmlReader.Read();
							break;
						}
						xmlReader.ReadStartElement();
						// Each subtotal's ReadXml has to leave the reader after its own row. The
						// loop then stops at the first node not named row, normally the section's
						// end tag.
						while (xmlReader.Name == BaseXmlTag.Row)
						{
							Ems201SubTotal subTotal = new Ems201SubTotal();
							subTotal.ReadXml(xmlReader);
							_subTotals.Add(subTotal);
						}
						xmlReader.ReadEndElement();
						break;
					case BaseXmlTag.Ttl:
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
					// Unrecognised sections are read whole and discarded, so they are gone on the
					// next WriteXml.
					default:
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

			// The admin sections are written only when present; a
			// new document has none.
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

			// The stl wrapper is always written. With no rows, XmlWriter closes it as an empty
			// element, which ReadXml's IsEmptyElement branch handles.
			xmlWriter.WriteStartElement(BaseXmlTag.Stl);
			for (int i = 0; i < _subTotals.Count; i++)
			{
				_subTotals[i].WriteXml(xmlWriter);
			}
			xmlWriter.WriteEndElement();

			if (_total != null)
			{
				xmlWriter.WriteStartElement(BaseXmlTag.Ttl);
				_total.WriteXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}

			if (_vehicle != null)
			{
				xmlWriter.WriteStartElement(BaseXmlTag.Veh);
				_vehicle.WriteXml(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		#endregion XmlConvertableBase
	}
}
