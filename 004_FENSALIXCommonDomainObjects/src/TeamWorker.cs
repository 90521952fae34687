using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain Object about a worker that belongs to a team.
    /// </summary>
    public class TeamWorker : XmlConvertableBase
    {
        #region Static Properties

        /// <summary>
        /// Bounds for allocation, both as a whole percent (0 to 100) and as a fraction (0 to 1).
        /// </summary>
        private static class Constants
        {
            //constants for use with setting percentage assignment. 
            public const int MinimumPercentInt32 = 0;
            public const int MaximumPercentInt32 = 100;

            /// <summary>
            /// 0 / 100M gives 0.00 and 100 / 100M gives 1.00, the fractional limits used by
            /// AllocationPercent.
            /// </summary>
            public const decimal MinimumPercentDecimal = MinimumPercentInt32 / 100M;
            public const decimal MaximumPercentDecimal = MaximumPercentInt32 / 100M;
        }

        /// <summary>
        /// The root is "member" rather than the class name, so XML producers must use that tag.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "member";
            public const string WorkerID = "workerID";
            public const string WagePayType = "wagePayType";
            public const string AllocationPercent = "allocation";
            public const string IsLeader = "isLeader";
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The id of the worker.
        /// </summary>
        private int _workerID;

        /// <summary>
        /// Wage pay type.
        /// </summary>
        private WagePayType _wagePayType;

        /// <summary>
        /// Allocation as represented to three decimal places (i.e. 15.246%).  
        /// Note that it is possible for this value to be less than what 
        /// is used for display because of the persisting precision.
        /// </summary>
        private decimal _allocationPercent;

        /// <summary>
        /// Is team leader.
        /// </summary>
        private bool _isLeader;

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TeamWorker()
        {
        }

        /// <summary>
        /// Constructor creating a record for a worker.
        /// </summary>
        /// <param name="workerID">The workers ID.</param>
        /// <param name="wagePayType">The workers wage pay type.</param>
        /// <param name="allocationPercent">The workers team allocation percent between 0 and 1.</param>
        /// <param name="isLeader">Whether the worker is a leader.</param>
        public TeamWorker(int workerID, WagePayType wagePayType, decimal allocationPercent, bool isLeader)
        {
            // Going through the setters applies the range check and rounding to constructor input.
            this.WorkerID = workerID;
            this.WagePayType = wagePayType;
            this.AllocationPercent = allocationPercent;
            this.IsLeader = isLeader;
        }

        #region Public Properties

        /// <summary>
        /// Gets the workers id.
        /// </summary>
        public int WorkerID
        {
            get { return _workerID; }
            private set { _workerID = value; }
        }

        /// <summary>
        /// Gets the workers wage pay type.
        /// </summary>
        public WagePayType WagePayType
        {
            get { return _wagePayType; }
            private set { _wagePayType = value; }
        }

        /// <summary>
        /// Gets or sets the workers team allocation percent as represented betweeen .00 (0% allocation) and 1 (100% allocation)
        ///  Note that this is represented in raw format.
        /// </summary>
        public decimal AllocationPercent
        {
            get { return _allocationPercent; }
            set
            {
                // Values outside 0 to 1 are rejected before rounding.
                Asserter.AssertRange("AllocationPercent", Constants.MinimumPercentDecimal, Constants.MaximumPercentDecimal, value);
                // Round rather than truncate
                _allocationPercent = Math.Round(value * 1.000M, 3, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Gets or sets whether the worker is a leader.
        /// </summary>
        public bool IsLeader
        {
            get { return _isLeader; }
            set { _isLeader = value; }
        }

        /// <summary>
        /// Gets or sets the workers team allocation percent as represented for display..
        /// Valid values 0 through 100 (i.e. 15).
        /// </summary>
        public int AllocationPercentDisplay
        {
            // Truncates rather than rounds, so a stored 0.157 displays as 15, not 16.
            get { return (int) Math.Truncate(this.AllocationPercent * 100); }
            set
            {
                // Only whole percents 0 to 100 are accepted; 15 is stored as 0.15.
                Asserter.AssertRange("AllocationPercentDisplay", Constants.MinimumPercentInt32, Constants.MaximumPercentInt32, value);
                this.AllocationPercent = ((decimal)value) / 100;
            }
        }
        #endregion

        #region XmlConvertableBase Overrides/Implementations
        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Performs the reading of the xml.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            WorkerID = xmlReader.ReadRequiredElementAsInt32(XmlTag.WorkerID);
            // Pay type is read by enum name, so renaming a WagePayType member breaks stored XML.
            WagePayType = xmlReader.ReadRequiredElementAsEnumName<WagePayType>(XmlTag.WagePayType);
            // Goes through the setter, so an out-of-range value in the XML throws and extra
            // precision is rounded to three places.
            AllocationPercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.AllocationPercent);
            IsLeader = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsLeader);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write into.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.WorkerID, this._workerID);
            // Cast to Enum so the member name, not its number, is written, matching the read by
            // name.
            xmlWriter.WriteRequiredElement(XmlTag.WagePayType, (Enum) this._wagePayType);
            xmlWriter.WriteRequiredElement(XmlTag.AllocationPercent, this._allocationPercent);
            xmlWriter.WriteRequiredElement(XmlTag.IsLeader, this._isLeader);
        }
        #endregion
    }
}
