/*
 * Holds the rental details attached to a repair order and converts them to and from XML. The
 * setters normalise input: the company name is trimmed and the coverage amount is rounded to two
 * places. ReadXml assigns through those setters, so values read from XML are normalised too. The
 * address and phone list are fixed instances that ReadXml fills in place. ReadXml and WriteXml
 * handle the same fields in the same order, but RentalStatus is in neither, so a freshly read
 * instance keeps the Unknown status set by the constructor.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// Represents the rental associated with a repair order
    /// </summary>
    public sealed class RepairOrderRental : XmlVersionConvertableBase
    {
        #region XmlTag
        /// <summary>
        /// CompanyAddressPrefix is not an element of its own; it is handed to the address's ReadXml
        /// and WriteXml along with the version.
        /// </summary>
        class XmlTag
        {
            public const string Root = "rental";
            public const string CompanyName = "companyName";
            public const string CompanyAddressPrefix = "company";
            public const string CompanyPhoneNumbers = "companyPhoneNumbers";
            public const string StartDate = "startDate";
            public const string CoverageAmount = "coverageAmount";
            public const string CoverageDays = "coverageDays";
            public const string IsApprovedByInsurance = "isApprovedByInsurance";
        }
        #endregion

        #region Constructor
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// This is the constructor for the class.
        /// </summary>
        public RepairOrderRental()
        {
            //The default status for a rental on a repair order is "nothing"
            this.RentalStatus = RepairOrderRentalStatus.Unknown;
        }
        #endregion

        #region CompanyName
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                // Trimming runs on every assignment, including the one in ReadXml, so padded input
                // round-trips as its trimmed form.
                string val = StringUtility.GetTrimmedString(value);
                _companyName = val;
            }
        }
        string _companyName;
        #endregion

        #region CompanyAddress
        /// <summary>
        /// Being readonly, this instance can't be replaced; ReadXml fills it, and likewise
        /// CompanyPhoneNumbers, rather than assigning new objects.
        /// </summary>
        public readonly ContactAddress CompanyAddress = new ContactAddress(ContactAddressType.Street);
        #endregion

        #region CompanyPhoneNumbers
        public readonly ContactPhones CompanyPhoneNumbers = new ContactPhones();
        #endregion

        #region StartDate
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        DateTime? _startDate = null;
        #endregion

        #region CoverageAmount
        public Decimal? CoverageAmount		//used to be "RentalDailyLimit"
        {
            get { return _coverageAmount; }
			set 
			{
				_coverageAmount = value;
				//round it to 2 decimal places
                if (_coverageAmount.HasValue)
                {
                    // Multiplying by 1.00m gives the decimal at least two digits of scale, and
                    // rounding then keeps exactly two. For example, 12 becomes 12.00, 12.345
                    // becomes 12.35, 12.344 becomes 12.34, and -12.345 becomes -12.35 under
                    // AwayFromZero.
                    _coverageAmount = Math.Round(_coverageAmount.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
			}
        }
        Decimal? _coverageAmount = null;
        #endregion

        #region CoverageDays
        public int? CoverageDays	//used to be "RentalLimitDuration"
        {
            get
            {
                return _coverageDays;
            }
            set
            {
                _coverageDays = value;
            }
        }
        int? _coverageDays = null;
        #endregion

        #region IsApprovedByInsurance
        /// <summary>
        /// Was the RepairOrderRental coverage applied/approved
        /// </summary>
        public bool IsApprovedByInsurance
        {
            get
            {
                return _isApprovedByInsurance;
            }
            set
            {
                _isApprovedByInsurance = value;
            }
        }
        bool _isApprovedByInsurance;
        #endregion

        #region RentalStatus
        public RepairOrderRentalStatus RentalStatus
        {
            get; set;
        }
        #endregion

        #region XmlTagRoot
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region ReadXml

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.CompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CompanyName);

            this.CompanyAddress.ReadXml(xmlReader, XmlTag.CompanyAddressPrefix, versionNumber);
           
            this.StartDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.StartDate);
            this.CoverageAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CoverageAmount);
            this.CoverageDays = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CoverageDays);
            // Unlike the optional reads before it, the approval flag is required, so the XML must
            // contain it at this position.
            this.IsApprovedByInsurance = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsApprovedByInsurance);

            // The phone list comes last in both methods and is read into the existing collection
            // under the companyPhoneNumbers element.
            CollectionXmlConverter.ReadFullXml<ContactPhone>(xmlReader, this.CompanyPhoneNumbers, XmlTag.CompanyPhoneNumbers);
        }
        #endregion

        #region WriteXml

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyName, this.CompanyName);

            this.CompanyAddress.WriteXml(xmlWriter, XmlTag.CompanyAddressPrefix, versionNumber);

            // The start date goes out with XmlDateTimeSerializationMode.Unspecified; the other
            // fields take no mode.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StartDate, this.StartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CoverageAmount, this.CoverageAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CoverageDays, this.CoverageDays);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsApprovedByInsurance, this.IsApprovedByInsurance);

            CollectionXmlConverter.WriteFullXml<ContactPhone>(xmlWriter, this.CompanyPhoneNumbers, XmlTag.CompanyPhoneNumbers);
        }
        #endregion
    }
}
