/*
 * Carries one customer record's values, built from a first and last name, billing id, address id
 * and phone number. The constructor fills six properties; the rest keep their initializers,
 * including three timestamps read from the clock when the object is created.
 */
using Newtonsoft.Json;

using System;
using static ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel;
namespace AlriVan.Queries.Tracs
{
    public class InsertCustomerModel
    {
        public int P0 { get; set; } = 1;
        public int P1 { get; set; }
        public string P2 { get; set; }
        public string P3 { get; set; }
        public string P4 { get; set; } = "Individual";
        public int P5 { get; set; }
        public string P6 { get; set; } = String.Empty;
        public string P7 { get; set; }
        public string P8 { get; set; } = string.Empty;
        public string P9 { get; set; } = string.Empty;
        public string P10 { get; set; } = string.Empty;
        public string P11 { get; set; } = string.Empty;
        public decimal P12 { get; set; }
        public bool P13 { get; set; } = true;
        public int P14 { get; set; }
        public int P15 { get; set; } = 31;
        public bool P16 { get; set; } = true;
        public bool P17 { get; set; } = true;
        public DateTime? P18 { get; set; } = DateTime.Now;
        public DateTime? P20 { get; set; } = DateTime.Now;
        public DateTime? P21 { get; set; } = DateTime.Now;
        public bool P19 { get; set; }
        public int P22 { get; set; }
        public int P23 { get; set; } = 10;

        
        public InsertCustomerModel(string firstName, string lastName, int billingId, int addressId, string phoneNumber)       
        {
			this.P2 = firstName;
            this.P3 = lastName;
            // Last name first, then a comma and space: "Lee" and "Ann" give "Lee, Ann";
            // String.Concat treats a null part as empty, so a null first name gives "Lee, ".
            this.P7 = String.Concat(lastName, ", ",firstName);
            this.P22 = billingId;
            // Replaces the initializer value 10, which runs before this constructor body.
            this.P23 = addressId;
            this.P9 = phoneNumber;
         }
}
}
