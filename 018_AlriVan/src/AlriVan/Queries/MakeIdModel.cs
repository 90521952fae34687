/*
 * Pairs a make id and year with an optional sub-model id.
 */
#region Using Directives


#endregion

namespace AlriVan.Queries
{
    public class MakeIdModel
    {
        public int? SubModelId { get; set; }
        public int MakeId { get; set; }
        public int Year { get; set; }
    }
}
