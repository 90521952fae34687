using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A summarization of an employees non-hourly labor.
    /// Used on the client for generating a non-hourly wage report.
    /// </summary>
    public sealed class NonHourlyLaborSummary : XmlVersionConvertableBase
    {
        #region Static Properties
        /// <summary>
        /// Only clocked hours have their own tag; the labor account writes its own elements.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "nonHourlyLaborSummary";
            public const string ClockedHours = "clockedHours";
        }
        #endregion

        #region Private Properties
        private LaborAccount _laborAccount;
        private decimal _clockedHours;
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
            // A fresh LaborAccount is created before reading, replacing any previous one.
            _laborAccount = new LaborAccount();
            // The labor account's elements come first, before clocked hours; the order must match
            // WriteXml.
            _laborAccount.ReadFullXml(xmlReader, versionNumber);
            _clockedHours = xmlReader.ReadRequiredElementAsDecimal(XmlTag.ClockedHours);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write the object into.</param>
        /// <param name="versionNumber">The version of the xml.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // LaborAccount must be set before writing, or this line dereferences null.
            _laborAccount.WriteFullXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.ClockedHours, _clockedHours);
        }
        #endregion
    }
}
