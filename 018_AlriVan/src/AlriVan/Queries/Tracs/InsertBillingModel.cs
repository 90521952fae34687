/*
 * Carries one billing record's values: P0 starts empty, P1 and P2 take the clock time at
 * construction, and P3 takes the given address id.
 */
using Newtonsoft.Json;

using System;
using static ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel;
namespace AlriVan.Queries.Tracs
{
    public class InsertBillingModel
    {
        public string P0 { get; set; } = string.Empty;
        public DateTime? P1 { get; set; } = DateTime.Now;
        public DateTime? P2 { get; set; } = DateTime.Now;
        public int P3 { get; set; } = 9;

        public InsertBillingModel(int addressId)
        {
			this.P3 = addressId;
        }
    }
}
