/*
 * Carries one vehicle record's values, built from year, make, model and a customer id. The
 * constructor sets five properties; every other property keeps its initializer or its type
 * default, so the ints and floats it does not name stay 0. The six nullable timestamps each read
 * DateTime.Now separately when the object is built.
 */
using Newtonsoft.Json;

using System;
using static ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel;
namespace AlriVan.Queries.Tracs
{
    public class InsertVehicleModel
    {
        public int P0 { get; set; }
        public int P1 { get; set; } = 1;
        public string P2 { get; set; } = "Automobile/Light Trucks";
        public int P3 { get; set; } = 1;
        public string P4 { get; set; } 
        public string P5 { get; set; } 
        public string P6 { get; set; } 
        public int P7 { get; set; } 
        public string P8 { get; set; } 
        public int P9 { get; set; } 
        public int P10 { get; set; }  
        public string P11 { get; set; } = string.Empty;
        public string P12 { get; set; } = string.Empty;
        public string P13 { get; set; } = string.Empty;
        public string P14 { get; set; } = string.Empty;
        public string P15 { get; set; } = string.Empty;
        public int P16 { get; set; }
        public string P17 { get; set; } = String.Empty;
        public string P18 { get; set; } = string.Empty;
        public string P19 { get; set; } = string.Empty;
        public string P20 { get; set; } = string.Empty;
        public string P21 { get; set; } = string.Empty;
        public bool P22 { get; set; } = true;
        public float P23 { get; set; }
        /// <summary>
        /// Each DateTime.Now initializer is evaluated on its own, so these six values can differ by
        /// a few ticks.
        /// </summary>
        public DateTime? P24 { get; set; } = DateTime.Now;
        public float P25 { get; set; }
        public DateTime? P26 { get; set; } = DateTime.Now;
        public float P27 { get; set; }
        public float P28 { get; set; }
        public DateTime? P29 { get; set; } = DateTime.Now;
        public DateTime? P30 { get; set; } = DateTime.Now;
        public bool P31 { get; set; }
        public string P32 { get; set; } = string.Empty;
        public string P33 { get; set; } = string.Empty;
        public string P34 { get; set; } = string.Empty;
        public string P35 { get; set; } = string.Empty;
        public int P36 { get; set; }
        public int P37 { get; set; }
        public int P38 { get; set; }
        public int P39 { get; set; } = 4;
        public DateTime? P40 { get; set; } = DateTime.Now;
        public DateTime? P41 { get; set; } = DateTime.Now;

        public InsertVehicleModel(string year,string make,string model, int customerId)
        {
			// Joins the parts with single spaces: "2015", "Ford", "Focus" give "2015 Ford Focus";
			// a null part becomes empty and leaves a doubled space.
			this.P4 = string.Concat(year, " ", make, " ", model);
            this.P5 = year;
            this.P6 = make;
            this.P8 = model;
            
            // The customer id goes into P39, replacing its initializer value 4.
            this.P39 = customerId;
        }
}
}
