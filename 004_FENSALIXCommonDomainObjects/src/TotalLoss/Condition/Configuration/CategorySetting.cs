using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects.TotalLoss.Condition.Configuration
{
    /// <summary>
    /// Defines a categorical distinction relating a set of conditions.  
    /// </summary>
    public class CategorySetting
    {
        private string _categoryName;
        private string _categoryCode;

        public CategorySetting()
        {
            
        }

        /// <summary>
        /// The code comes first and the name second, the reverse of field order.
        /// </summary>
        public CategorySetting(string categoryCode, string categoryName)
        {
            _categoryName = categoryName;
            _categoryCode = categoryCode;
        }

        /// <summary>
        /// The categories in which conditions are organized, i.e., Front, Side, Roof, Rear.   Mutually exclusive with GroupSettings.
        /// </summary>
        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }

        /// <summary>
        /// A 3-character code that defines the categorical grouping individual items are defined in, i.e., FRT, SID, ROF, RER, etc.
        /// </summary>
        public string CategoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value; }
        }
        
    }
}
