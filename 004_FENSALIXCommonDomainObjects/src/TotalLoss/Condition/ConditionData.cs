using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects.TotalLoss.Condition
{
    /// <summary>
    /// Defines the existing condition of the vehicle by categories.
    /// </summary>
    public class ConditionData
    {
        // Stackup calculation purpose -- not persisted in GatherData

        private bool isRestoredVehicle;
        
        /// <summary>
        /// Used for the stackup calculation and not persisted with the gathered data.
        /// </summary>
        public bool IsRestoredVehicle 
        {
            get { return isRestoredVehicle; }
            set { isRestoredVehicle = value; }
        }
                
        /// <summary>
        /// A list of condition groups that compose the entire condition collection.  
        /// </summary>
        public List<ConditionGroup> ConditionGroup
        {
            get { return _conditionGroup; }
            set { _conditionGroup = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a new instance never returns null until a caller sets it.
        /// </summary>
        private List<ConditionGroup> _conditionGroup = new List<ConditionGroup>();
    }

    /// <summary>
    /// Defines a condition as the rating assigned to an individual component.
    /// </summary>
    public class ConditionEntry
    {
        private string _conditionCode;
        private string _conditionRating;
        /// <summary>
        /// A whole percent that may be negative; for example, -15 means minus 15 percent.
        /// </summary>
        private int _conditionValue;
        private string _conditionNotes;
        private bool _isManuallyChanged;

        /// <summary>
        /// The grouping category ("Brake", "Body", etc) that determines which category is to be displayed in the client interface.   
        /// </summary>
        public string ConditionCode
        {
            get { return _conditionCode; }
            set { _conditionCode = value; }
        }

        /// <summary>
        /// The fixed condition rating, such as "Good", "Average", "Bad" or "None".  
        /// </summary>
        public string ConditionRating
        {
            get { return _conditionRating; }
            set { _conditionRating = value; }
        }

        /// <summary>
        /// The numeric value rating, such as "10", "5", "-15", etc.  This value is an integer representation of a percent, i.e., "10 percent", "-15 percent"
        /// </summary>
        public int ConditionValue
        {
            get { return _conditionValue; }
            set { _conditionValue = value; }
        }

        /// <summary>
        /// Notes recorded against a condition.  
        /// </summary>
        public string ConditionNotes
        {
            get { return _conditionNotes; }
            set { _conditionNotes = value; }
        }

        /// <summary>
        /// Used during delta calculation that indicates whether the condition rating was changed manually instaed of by a stackup consequence.
        /// </summary>
        public bool IsManuallyChanged
        {
            get { return _isManuallyChanged; }
            set { _isManuallyChanged = value; }
        }
    }

    /// <summary>
    /// Defines a categorical distinction relating a set of conditions.  
    /// </summary>
    public class ConditionGroup
    {
        /// <summary>
        /// Group ID and item code that mark the overall vehicle condition rather than a component.
        /// </summary>
        public const string OVERALL_CONDITION_GROUP = "Overall_Condition";
        public const string OVERALL_CONDITION_ITEM = "OA";
        private string _groupID;

        /// <summary>
        /// The grouping category ("Brake", "Body", etc) that determines which category is to be displayed in the client interface.   
        /// </summary>
        public string GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        /// <summary>
        /// A collection of conditions that are related together as a single group of conditions ("Brake", "Body", etc).  
        /// </summary>
        public List<ConditionEntry> ConditionEntryList
        {
            get { return _conditionEntryList; }
            set { _conditionEntryList = value; }
        }

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private List<ConditionEntry> _conditionEntryList = new List<ConditionEntry>();
    }
}
