/*
 * Supplies the same rate and hours values and XML helpers on the tax-only cost base, for summaries
 * that carry no adjustment. The four values are plain settable decimals with no range checks. They
 * are written and read as required elements in one order (rate, hours, taxable hours, non-taxable
 * hours), so a derived class must call readRateXml where writeRateXml placed them in its element
 * sequence.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public abstract class CostWithTaxAndRateBase : CostWithTaxBase
	{
		private const string tagRate = "rate";
		private const string tagHours = "hours";
		private const string tagTaxableHours = "taxable_hours";
		private const string tagNonTaxableHours = "nontaxable_hours";

		private decimal _rate;

		private decimal _hours;

		private decimal _taxableHours;

		private decimal _nonTaxableHours;


		public decimal Rate
		{
			get { return _rate; }
			set { _rate = value; }
		}

		public decimal Hours
		{
			get { return _hours; }
			set { _hours = value; }
		}

		public decimal TaxableHours
		{
			get { return _taxableHours; }
			set { _taxableHours = value; }
		}

		public decimal NonTaxableHours
		{
			get { return _nonTaxableHours; }
			set { _nonTaxableHours = value; }
		}

		protected void readRateXml(XmlReader xmlReader)
		{
			// The reads follow the order writeRateXml writes, so a document with these elements in
			// another order will not match.
			_rate = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagRate);
			_hours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagHours);
			_taxableHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagTaxableHours);
			_nonTaxableHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagNonTaxableHours);
		}

		protected void writeRateXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, tagRate, _rate);
			XmlUtility.WriteRequiredElement(xmlWriter, tagHours, _hours);
			XmlUtility.WriteRequiredElement(xmlWriter, tagTaxableHours, _taxableHours);
			XmlUtility.WriteRequiredElement(xmlWriter, tagNonTaxableHours, _nonTaxableHours);
		}
	}
}
