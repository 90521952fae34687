using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A summarization of an employees hourly labor.
    /// Used on the client for generating a hourly wage report.
    /// </summary>
    public sealed class HourlyLaborSummary : XmlVersionConvertableBase
    {
        #region Static Properties
        /// <summary>
        /// Only hours and pay have their own tags; the labor account writes its own elements.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "hourlyLaborSummary";
            public const string ClockedHours = "clockedHours";
            public const string PayAmount = "payAmount";
        }
        #endregion

        #region Private Properties
        private LaborAccount _laborAccount;
        private decimal _clockedHours;
        private decimal _payAmount;
        #endregion

        #region Public Porperties
        /// <summary>
        /// Gets/sets the LaborAccount.
        /// </summary>
        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
            set { _laborAccount = value; }
        }

        /// <summary>
        /// Gets/sets the clocked hours.
        /// </summary>
        public decimal ClockedHours
        {
            get { return _clockedHours; }
            set { _clockedHours = value; }
        }

        /// <summary>
        /// Gets or sets the total amount that the employee was paid.
        /// </summary>
        public decimal PayAmount
        {
            get { return _payAmount; }
            set { _payAmount = value; }
        }
        #endregion

        #region XmlVersionConvertableBase Overrides
        /// <summary>
        /// Gets the xml root element tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Performs the reading of the xml.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read.</param>
        /// <param name="versionNumber">The version of Xml to read.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Always replaces any previous account with a freshly read one.
            _laborAccount = new LaborAccount();
            // The labor account's elements come first, then hours and pay, matching WriteXml.
            _laborAccount.ReadFullXml(xmlReader, versionNumber);
            _clockedHours = xmlReader.ReadRequiredElementAsDecimal(XmlTag.ClockedHours);
            _payAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PayAmount);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write the object into.</param>
        /// <param name="versionNumber">The version of the xml.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // LaborAccount must be set before writing.
            _laborAccount.WriteFullXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.ClockedHours, _clockedHours);
            xmlWriter.WriteRequiredElement(XmlTag.PayAmount, _payAmount);
        }
        #endregion
    }
}
