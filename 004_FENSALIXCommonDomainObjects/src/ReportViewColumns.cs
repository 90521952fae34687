/*
 * Keeps a list of report columns and exposes their grouping order as a list of column names.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    public class ReportViewColumns : List<ReportViewColumnBase>
    {
        public ReportViewColumns()
        {
        }

        public ReportViewColumns(IEnumerable<ReportViewColumnBase> columns)
        {
            this.AddRange(columns);
        }

        public List<string> GroupedByList
        {
            get
            {
                // Only groupable columns with a sequence are included, sorted by it; for example,
                // sequences 2 and 1 give the second column's name first.
                return (from c in this where c.IsGroupable && c.GroupSequence != null orderby c.GroupSequence select c.Name).ToList();
            }
            set
            {
                // Clearing every sequence first drops any column not named in the new list.
                this.ForEach((c) => { c.GroupSequence = null; });

                // Positions follow the order of the names given, starting at 1.
                byte sequence = 1;
                foreach (string columnName in value)
                {
                    this.Find(c => c.Name == columnName).GroupSequence = sequence;
                    sequence++;
                }
            }
        }
    }
}
