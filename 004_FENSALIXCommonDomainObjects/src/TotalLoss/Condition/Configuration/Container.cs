/*
 * Holds condition configuration as plain settable state: an overall flag, lists of group and
 * rating settings, and a default rating value, with no validation or links between them.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects.TotalLoss.Condition.Configuration
{
    public class Container
    {
        private bool _hasOverall;
        /// <summary>
        /// Starts as an empty list so a new instance can be added to at once, though the setter
        /// accepts any list, including null.
        /// </summary>
        private List<GroupSetting> _groupSettingList = new List<GroupSetting>();
        private List<RateSetting> _ratingList = new List<RateSetting>();
        private int _defaultRatingValue;

        public bool HasOverall
        {
            get { return _hasOverall; }
            set { _hasOverall = value; }
        }

        /// <summary>
        /// A collection of conditions that are related together as a complete Overall Condition rating for an entire vehicle.
        /// </summary>
        public List<GroupSetting> GroupSettingList
        {
            get { return _groupSettingList; }
            set { _groupSettingList = value; }
        }

        public List<RateSetting> RatingList
        {
            get { return _ratingList; }
            set { _ratingList = value; }
        }

        /// <summary>
        /// No range check is made; any int is stored as given.
        /// </summary>
        public int DefaultRatingValue
        {
            get { return _defaultRatingValue; }
            set { _defaultRatingValue = value; }
        }
    }
}
