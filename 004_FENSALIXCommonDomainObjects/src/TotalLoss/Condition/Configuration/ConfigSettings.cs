/*
 * Holds two plain settings records: a rate with a name and an optional description, and a group
 * with a name, a header-rating flag and a list of category settings. Nothing here reads
 * configuration or checks values; callers fill both records through constructors or setters.
 */
using System.Configuration;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects.TotalLoss.Condition.Configuration
{
    public class RateSetting
    {
        private string _rateName;
        private string _rateDescription;
        /// <summary>
        /// Leaves both name and description null until a setter runs.
        /// </summary>
        public RateSetting() { }
        public RateSetting(string rateName)
        {
            _rateName = rateName;
        }
        public RateSetting(string rateName, string rateDescription)
        {
            _rateName = rateName;
            _rateDescription = rateDescription;
        }
        public string RateName
        {
            get { return _rateName; }
            set { _rateName = value; }
        }
        public string RateDescription
        {
            get { return _rateDescription; }
            set { _rateDescription = value; }
        }
    }
    public class GroupSetting
    {
        private string _groupName;
        private bool _isRatingOnHeader;
        /// <summary>
        /// Starts empty, so categories can be added to a new group at once; the setter and the
        /// three-argument constructor swap in the caller's own list object, which may be null.
        /// </summary>
        private List<CategorySetting> _categorySettingList = new List<CategorySetting>();

        public GroupSetting() { }
        public GroupSetting(string groupName, bool isRatingOnHeader, List<CategorySetting> categorySettingList)
        {
            _groupName = groupName;
            _isRatingOnHeader = isRatingOnHeader;
            _categorySettingList = categorySettingList;
        }
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        public bool IsRatingOnHeader
        {
            get { return _isRatingOnHeader; }
            set { _isRatingOnHeader = value; }
        }
        public List<CategorySetting> CategorySettingList
        {
            get { return _categorySettingList; }
            set { _categorySettingList = value; }
        }
    }
}
