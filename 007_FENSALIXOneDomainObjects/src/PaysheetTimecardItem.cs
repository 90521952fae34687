using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// A time entry for a repair facility team member used for the Timecard Mobility 1.5
    /// Paysheet.
    /// </summary>
    public sealed class PaysheetTimecardItem : XmlVersionConvertableBase, IComparable<PaysheetTimecardItem>
    {

        /// <summary>
        /// Each new item gets a fresh client ID so it can be tracked locally before the back end
        /// assigns its numeric ID.
        /// </summary>
        public PaysheetTimecardItem()
        {
            ClientID = Guid.NewGuid();
        }

        /// <summary>
        /// Full constructor used when every stored value is known; each amount still passes through
        /// its rounding setter, so rates and pay keep two decimals and hours keep one.
        /// </summary>
        public PaysheetTimecardItem(Int64? id, Int64 timecardSessionID, DateTime clockInDateTime, DateTime clockOutDateTime, decimal hourlyPayAmount, decimal hours, decimal totalHours, decimal payAmount, bool isRevised,
            decimal overtime1Hours, decimal overtime1Rate, decimal overtime2Hours, decimal overtime2Rate, string laborAccountType)
        {
            ClientID = Guid.NewGuid();
            ID = id;
            TimecardSessionID = timecardSessionID;
            ClockInDateTime = clockInDateTime;
            ClockOutDateTime = clockOutDateTime;
            HourlyRateAmount = hourlyPayAmount;
            Hours = hours;
            TotalHours = totalHours;
            PayAmount = payAmount;
            // An item is selected only when it already carries a back end ID; items created
            // without one start unselected.
            IsSelected = ID.HasValue;
            IsRevised = isRevised;
            Overtime1Hours = overtime1Hours;
            Overtime1Rate = overtime1Rate;
            Overtime2Hours = overtime2Hours;
            Overtime2Rate = overtime2Rate;
            LaborAccountType = laborAccountType;
        }

        /// <summary>
        /// Used in reading paysheet changes from back end.
        /// </summary>
        public PaysheetTimecardItem(Int64? id, Int64 timecardSessionID, DateTime clockInDateTime, DateTime clockOutDateTime, decimal hourlyPayAmount, decimal hours, bool isRevised)
        {
            // This constructor takes no overtime values, so both overtime tiers, their rates and
            // the labor account type stay at their defaults of zero and null.
            ClientID = Guid.NewGuid();
            ID = id;
            TimecardSessionID = timecardSessionID;
            ClockInDateTime = clockInDateTime;
            ClockOutDateTime = clockOutDateTime;
            HourlyRateAmount = hourlyPayAmount;
            Hours = hours;
            // With no overtime supplied, the total equals the regular hours.
            TotalHours = hours;
            // Pay is derived from rate times hours before rounding, for example 18.255 times 7.96
            // gives 145.3098, stored as 145.31.
            PayAmount = hourlyPayAmount * hours;
            IsSelected = ID.HasValue;
            IsRevised = isRevised;
        }

        // ReSharper disable MemberCanBePrivate.Global

        /// <summary>
        /// A timecard item ID. This can be NULL when the item was created on the mobile device and the
        /// value has not yet uploaded from the client.
        /// </summary>
        public Int64? ID { get; private set; }

        /// <summary>
        /// The load timecard item ID. Because the backend needs to ability to load timecard
        /// items that have not yet been created (for example, if a user adds action codes
        /// off-line the client app won't know the timecard item ID until connectivity is
        /// available) this is used to track unique timecard items locally.
        /// </summary>
        public Guid ClientID { get; private set; }

        /// <summary>
        /// The unique timecard session ID.
        /// </summary>
        /// <remarks>This is an int in the back end but it needs to be an Int64 for the iOS port.</remarks>
        public Int64 TimecardSessionID { get; private set; }

        /// <summary>
        /// Indicates if the timecard item is selected. It's up to the app to determine exactly
        /// what selected means - like, currently being edited.
        /// </summary>
        /// <remarks>Set via property (not init) since this can change.</remarks>
        public bool IsSelected { get; set; }

        /// <summary>
        /// The date time of when the associate clocked-in.
        /// </summary>
        public DateTime ClockInDateTime { get; private set; }

        /// <summary>
        /// The date time of when the associate clocked-out.
        /// </summary>
        public DateTime ClockOutDateTime { get; private set; }

        private decimal _hourlyRateAmount;

        /// <summary>
        /// The hourly pay amount.
        /// </summary>
        /// <remarks>Updated on all clients.</remarks>
        public decimal HourlyRateAmount
        {
            get { return _hourlyRateAmount; }
            private set
            {
                // Rates are kept at two decimals with midpoints rounded away from zero, so 18.255
                // becomes 18.26 rather than the banker's 18.26 or 18.25 that depends on the digit.
                _hourlyRateAmount = decimal.Round((value * 1.00m), 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _hours;

        /// <summary>
        /// Set and imported from iOS.
        /// Represents the Regular Hours.
        /// </summary>
        public decimal Hours
        {
            get { return _hours; }
            set
            {
                // Hours are kept at one decimal, so 7.25 becomes 7.3; the overtime calculator's
                // results are therefore rounded again each time they are assigned here.
                _hours = decimal.Round((value * 1.0m), 1, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _totalHours;

        /// <summary>
        /// Set and imported from iOS.
        /// Represents TotalHours across all Overtime types.
        /// </summary>
        public decimal TotalHours
        {
            get { return _totalHours; }
            set
            {
                // TotalHours uses the same one-decimal rounding as Hours, so the calculator can
                // copy it into Hours without a change in value.
                _totalHours = decimal.Round((value * 1.0m), 1, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _payAmount;

        /// <summary>
        /// Set and imported from iOS.
        /// </summary>
        public decimal PayAmount
        {
            get { return _payAmount; }
            // Pay is kept at two decimals, midpoints away from zero, so 100.005 becomes 100.01.
            set { _payAmount = decimal.Round((value * 1.00m), 2, MidpointRounding.AwayFromZero); }
        }

        private decimal _overtime1Hours;

        /// <summary>
        /// Set and imported from iOS.
        /// </summary>
        public decimal Overtime1Hours
        {
            get { return _overtime1Hours; }
            set
            {
                // One-decimal rounding like Hours, so hours moved between regular and overtime
                // stay comparable.
                _overtime1Hours = decimal.Round((value * 1.0m), 1, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _overtime1Rate;

        /// <summary>
        /// Set and imported from iOS.
        /// </summary>
        public decimal Overtime1Rate
        {
            get { return _overtime1Rate; }
            set
            {
                // Overtime rates are derived as rate times multiplier and rounded to two decimals
                // here, for example 20.00 times 1.5 gives 30.00.
                _overtime1Rate = decimal.Round((value * 1.00m), 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _overtime2Hours;

        /// <summary>
        /// Set and imported from iOS.
        /// </summary>
        public decimal Overtime2Hours
        {
            get { return _overtime2Hours; }
            set
            {
                // One-decimal rounding like Hours.
                _overtime2Hours = decimal.Round((value * 1.0m), 1, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _overtime2Rate;

        /// <summary>
        /// Set and imported from iOS.
        /// </summary>
        public decimal Overtime2Rate
        {
            get { return _overtime2Rate; }
            set
            {
                // Two-decimal rounding like the other rates.
                _overtime2Rate = decimal.Round((value * 1.00m), 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Indicates if the item has been revised.
        /// </summary>
        public bool IsRevised { get; private set; }

        /// <summary>
        /// Used on the Timecard Mobility 3.0/Paysheet that need to be implemented in this desktop app
        /// to edit the Cumulative report.
        /// </summary>
        public string LaborAccountType { get; set; }

        /// <summary>
        /// The technician's main location ID. Since timecard items are loaded in a flat list,
        /// with the team member's ID on each item, it would be easy to lookup the team member in
        /// a team members list on the client and get the main location ID. But the ID itself is
        /// not really good for display in the user interface (just like the access code is not
        /// good for display), so this is attached to each timecard item.
        /// </summary>
        public int? RepairFacilityID { get; set; }

        /// <summary>
        /// The technician's main location number. Entered for adding manual timecard entries
        /// for locations that are different that your profile location.
        /// </summary>
        public string RepairFacilityNumber { get; set; }

        // ReSharper restore MemberCanBePrivate.Global

        /// <summary>
        /// XML tag names.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The item tag.
            /// </summary>
            public const string Root = "paysheetTimecardItem";
            /// <summary>
            /// The item ID tag.
            /// </summary>
            public const string ID = "id";
            /// <summary>
            /// The timecard session ID tag.
            /// </summary>
            public const string TimecardSessionID = "timecardSessionID";
            /// <summary>
            /// The is selected tag.
            /// </summary>
            public const string IsSelected = "isSelected";
            /// <summary>
            /// The clock in date time tag.
            /// </summary>
            public const string ClockInDateTime = "clockInDateTime";
            /// <summary>
            /// The clock out date time tag.
            /// </summary>
            public const string ClockOutDateTime = "clockOutDateTime";
            /// <summary>
            /// The hourly pay amount tag.
            /// </summary>
            public const string HourlyRateAmount = "hourlyRateAmount";
            /// <summary>
            /// The hours tag.
            /// </summary>
            public const string Hours = "hours";
            /// <summary>
            /// The total hours tag.
            /// </summary>
            public const string TotalHours = "totalHours";
            /// <summary>
            /// The pay amount tag.
            /// </summary>
            public const string PayAmount = "payAmount";
            /// <summary>
            /// The is revised tag.
            /// </summary>
            public const string IsRevised = "isRevised";
            /// <summary>
            /// Hours for first overtime type.
            /// </summary>
            public const string Overtime1Hours = "overtime1Hours";
            /// <summary>
            /// Rate for first overtime type.
            /// </summary>
            public const string Overtime1Rate = "overtime1Rate";
            /// <summary>
            /// Possible Hours for second overtime type.
            /// </summary>
            public const string Overtime2Hours = "overtime2Hours";
            /// <summary>
            /// Rate for second overtime type.
            /// </summary>
            public const string Overtime2Rate = "overtime2Rate";
            /// <summary>
            /// LaborAccountType tag used in Revisions.
            /// </summary>
            public const string LaborAccountType = "laborAccountType";
            /// <summary>
            /// The location ID of the repair facility to which the timecard session is attributed.
            /// </summary>
            public const string RepairFacilityID = "repairFacilityID";
            /// <summary>
            /// The repair facility number used for manual timesheet entries. Used to convert
            ///  2.0 to 3.0/Paysheet and vice versa.
            /// </summary>
            public const string RepairFacilityNumber = "repairFacilityNumber";
        }

        /// <inheritdoc />
        public override string XmlTagRoot
        {
            get
            {
                // Root element name used for every version of this item.
                return XmlTag.Root;
            }
        }

        /// <inheritdoc />
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the same order WriteXml writes them; reordering either side
            // breaks reading.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            TimecardSessionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.TimecardSessionID);
            IsSelected = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSelected);
            ClockInDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
            ClockOutDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
            HourlyRateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.HourlyRateAmount);
            Hours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Hours);
            // Older data carries no total, so the regular hours stand in for it.
            TotalHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalHours) ?? Hours;
            PayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayAmount);
            IsRevised = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRevised);
            // Missing overtime elements read as zero, which matches data written before version
            // 15.
            Overtime1Hours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Overtime1Hours) ?? 0;
            Overtime1Rate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Overtime1Rate) ?? 0;
            Overtime2Hours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Overtime2Hours) ?? 0;
            Overtime2Rate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Overtime2Rate) ?? 0;
            // RepairFacilityID and RepairFacilityNumber are written only from version 30, so they
            // are optional on read.
            LaborAccountType = XmlUtility.ReadOptionalElementAsText(xmlReader, XmlTag.LaborAccountType);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairFacilityNumber);
        }

        /// <inheritdoc />
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.TimecardSessionID, TimecardSessionID);
            xmlWriter.WriteRequiredElement(XmlTag.IsSelected, IsSelected);
            xmlWriter.WriteRequiredElement(XmlTag.ClockInDateTime, ClockInDateTime);
            xmlWriter.WriteRequiredElement(XmlTag.ClockOutDateTime, ClockOutDateTime);

            // From version 15 the full breakdown of regular and overtime hours and rates is
            // written.
            if (versionNumber >= 15)
            {
                xmlWriter.WriteRequiredElement(XmlTag.HourlyRateAmount, HourlyRateAmount);
                xmlWriter.WriteRequiredElement(XmlTag.Hours, Hours);
                xmlWriter.WriteRequiredElement(XmlTag.TotalHours, TotalHours);
                xmlWriter.WriteRequiredElement(XmlTag.PayAmount, PayAmount);
                xmlWriter.WriteRequiredElement(XmlTag.IsRevised, IsRevised);
                xmlWriter.WriteRequiredElement(XmlTag.Overtime1Hours, Overtime1Hours);
                xmlWriter.WriteRequiredElement(XmlTag.Overtime1Rate, Overtime1Rate);
                xmlWriter.WriteRequiredElement(XmlTag.Overtime2Hours, Overtime2Hours);
                xmlWriter.WriteRequiredElement(XmlTag.Overtime2Rate, Overtime2Rate);
                // LaborAccountType is written only from version 24; earlier versions never carry
                // it.
                if (versionNumber >= 24)
                {
                    xmlWriter.WriteOptionalElement(XmlTag.LaborAccountType, LaborAccountType);
                }
            }
            else
            {
                // Before version 15 there is no overtime breakdown, so all hours are folded into
                // one figure.
                decimal hours = this.Hours + Overtime1Hours + Overtime2Hours;
                // A blended rate keeps pay equal to rate times hours, for example pay 500 over 8
                // regular and 2 overtime hours gives 50 per hour; zero hours gives a rate of zero
                // to avoid dividing by zero.
                decimal hourlyPayAmount = hours > 0 ? PayAmount / hours : 0;
                xmlWriter.WriteRequiredElement(XmlTag.HourlyRateAmount, hourlyPayAmount);
                xmlWriter.WriteRequiredElement(XmlTag.Hours, hours);
                xmlWriter.WriteRequiredElement(XmlTag.PayAmount, PayAmount);
                xmlWriter.WriteRequiredElement(XmlTag.IsRevised, IsRevised);
            }

            // These two elements are only written for version 30 and later.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.RepairFacilityID, versionNumber, 30, RepairFacilityID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.RepairFacilityNumber, versionNumber, 30, RepairFacilityNumber);
        }

        /// <inheritdoc />
        public int CompareTo(PaysheetTimecardItem otherItem)
        {
            // A null item sorts before any item.
            if (otherItem == null)
            {
                return 1;
            }

            // Items are ordered by clock-in time only; two items with the same clock-in compare as
            // equal.
            return ClockInDateTime.CompareTo(otherItem.ClockInDateTime);
        }
    }
}
