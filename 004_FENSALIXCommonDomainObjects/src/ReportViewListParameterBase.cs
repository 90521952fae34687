/*
 * Base class for report parameters whose value is a list of T. Values live in ValueList, and Value
 * exposes them as one "|"-joined string. Subclasses supply convertFromString to turn each piece of
 * that text back into a T.
 */
using System.Collections.Generic;
using System.Text;

namespace FENSALIX.Common.DomainObjects
{
    public abstract class ReportViewListParameterBase<T> : ReportViewParameterBase
    {
        protected static class XmlTag
        {
            public const string List = "list";
            public const string Item = "item";
        }

        // Must define the default constructor for JIT serializer to deserialize the class

        protected ReportViewListParameterBase()
        {
        }

        protected ReportViewListParameterBase(int? id, int reportID, ReportParameterType type, string displayName,
                                              short displayIndex,
                                              bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, type, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        protected ReportViewListParameterBase(int? id, int reportID, ReportParameterType type, string displayName,
                                              short displayIndex,
                                              bool isEditable, bool isExpanded, bool isValueNotSet,
                                              IEnumerable<T> list)
            : base(id, reportID, type, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            ValueList = new List<T>(list);
        }

        public override string Value
        {
            get
            {
                // Joins items with "|": [3, 8, 15] gives "3|8|15".
                var sb = new StringBuilder();

                foreach (var v in ValueList)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("|");
                    }

                    sb.Append(v.ToString());
                }

                // An empty list gives null rather than "". The setter treats null and "" alike, so
                // the empty case still round trips to an empty list.
                return sb.Length > 0 ? sb.ToString() : null;
            }

            protected set
            {
                if (string.IsNullOrEmpty(value))
                {
                    // Null or empty text gives an empty list rather than null, so readers of
                    // ValueList after this path need no null check.
                    ValueList = new List<T>();
                    return;
                }

                // Every piece is converted before ValueList is assigned. If convertFromString
                // throws on any piece, the previous list is left untouched.
                string[] arr = value.Split(SeperatorArray);

                var strArr = new T[arr.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    strArr[i] = convertFromString(arr[i]);
                }

                ValueList = new List<T>(strArr);
            }
        }

        protected abstract T convertFromString(string value);

        /// <summary>
        /// Subclasses may replace the whole list. ReadXml in a derived class does this before
        /// filling it.
        /// </summary>
        protected List<T> ValueList { get; set; }
    }
}
