/*
 * Holds one process-wide dictionary of DataTables keyed by string.
 */
using System.Collections.Generic;
using System.Data;

namespace AlriVan.App_Code
{
    public class CacheData
    {
        public static Dictionary<string, DataTable> _cache = new Dictionary<string, DataTable>();
    }
   

}
