/*
 * Carries the values for one customer-account insert as fixed defaults, with only P1 filled in
 * from the constructor's customer id; callers can change any property after construction through
 * its public setter.
 */
using System;
using static ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel;
using Newtonsoft.Json;
namespace AlriVan.Queries.Tracs
{
    public class InsertCustomerAccountModel
    {
		public int P0 { get; set; }=1;
        public int P1 { get; set; }
        public int P2 { get; set; } = 411;
        public int P3 { get; set; } = 2;
        public bool P4 { get; set; }
        public bool P5 { get; set; }
        public bool P6 { get; set; } = true;
        public int P7 { get; set; } = 2;
        public bool P8 { get; set; }
        public string P9 { get; set; } = String.Empty;
        public string P10 { get; set; } = String.Empty;
        public bool P11 { get; set; } = true;
        public bool P12 { get; set; } = true;

        public InsertCustomerAccountModel(int customerId)
        {
			// P1 has no initializer, so it would stay 0 without this line.
			this.P1 = customerId;
        }
    }
}
