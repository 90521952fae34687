/*
 * Carries one work order's values, keyed to a customer and a vehicle. Apart from the two ids the
 * constructor places, every property starts from its initializer: fixed ints and strings, many
 * flags preset to true, and four nullable timestamps read from the clock at construction. Numeric
 * and bool properties with no initializer keep 0 or false until a caller sets them.
 */
using Newtonsoft.Json;
using System;
namespace AlriVan.Queries.Tracs
{
    public class InsertWorkOrderModel
    {
        /// <summary>
        /// Not set by the constructor, so it stays 0 unless a caller assigns it.
        /// </summary>
        public int P0 { get; set; }
        public int P1 { get; set; } = 108;
        public int P2 { get; set; } = 1;
        public int P3 { get; set; } = 2;
        public int P4 { get; set; } = 2;
        public int P5 { get; set; } = 3;
        public string P6 { get; set; } = string.Empty;
        public string P7 { get; set; } = string.Empty;
        public string P8 { get; set; } = string.Empty;
        public float P9 { get; set; } 
        public float P10 { get; set; }
        public int P11 { get; set; } = 2;
        public bool P12 { get; set; } 
        public bool P13 { get; set; } 
        public int P14 { get; set; }
        public string P15 { get; set; } = string.Empty;
        public int P16 { get; set; } = 1;
        /// <summary>
        /// String defaults such as "W23", "Estimate", "New" and "Drive In" are fixed text, not
        /// built from any constructor argument.
        /// </summary>
        public string P17 { get; set; } = "W23";
        public string P18 { get; set; } = "Estimate";
        public bool P19 { get; set; }
        public bool P20 { get; set; }
        public bool P21 { get; set; }
        public bool P22 { get; set; }
        /// <summary>
        /// P23, P24, P42 and P43 each read the clock separately when the object is built, so they
        /// can differ slightly.
        /// </summary>
        public DateTime? P23 { get; set; } = DateTime.Now;
        public DateTime? P24 { get; set; } = DateTime.Now;
        public bool P25 { get; set; } 
        public bool P26 { get; set; } 
        public string P27 { get; set; } = "New";
        public string P28 { get; set; } = string.Empty;
        public bool P29 { get; set; }
        public string P30 { get; set; } = string.Empty;
        public bool P31 { get; set; } 
        public string P32 { get; set; } = "Drive In";
        public string P33 { get; set; } = string.Empty;
        public string P34 { get; set; } = string.Empty;
        public int P35 { get; set; }
        public string P36 { get; set; } = string.Empty;
        public string P37 { get; set; } = string.Empty;
        public int P38 { get; set; }
        public int P39 { get; set; }
        public string P40 { get; set; } = string.Empty;
        public decimal P41 { get; set; } 
        public DateTime? P42 { get; set; } = DateTime.Now;
        public DateTime? P43 { get; set; } = DateTime.Now;
        /// <summary>
        /// Fixed ints like these, and P1, P81 and P83, keep their values unless a caller overwrites
        /// them; nothing here derives them from the constructor arguments.
        /// </summary>
        public int P44 { get; set; } = 411;
        public int P45 { get; set; } = 425;
        public int P46 { get; set; } = 424;
        /// <summary>
        /// P47 to P49 have no initializer and stay 0.
        /// </summary>
        public int P47 { get;  set; }
        public int P48 { get; set; }
        public int P49 { get; set; }
        public bool P50 { get; set; }
        public bool P51 { get; set; } = true;
        public bool P52 { get; set; } = true;
        public bool P53 { get; set; } = true;
        public bool P54 { get; set; }
        public bool P55 { get; set; }
        public bool P56 { get; set; }
        public bool P57 { get; set; }
        public bool P58 { get; set; } = true;
        public bool P59 { get; set; } = true;
        public bool P60 { get; set; } = true;
        public bool P61 { get; set; } = true;
        public bool P62 { get; set; } = true;
        public bool P63 { get; set; } = true;
        public bool P64 { get; set; } 
        public bool P65 { get; set; } 
        public bool P66 { get; set; } 
        public bool P67 { get; set; } 
        public bool P68 { get; set; } = true;
        public bool P69 { get; set; } = true;
        public bool P70 { get; set; } = true;
        public bool P71 { get;  set; } 
        public bool P72 { get; set; } = true;
        public bool P73 { get; set; } = true;
        public bool P74 { get; set; } = true;
        public bool P75 { get; set; } = true;
        public bool P76 { get; set; } = true;
        public bool P77 { get; set; } = true;
        public bool P78 { get; set; } = true;
        public bool P79 { get; set; } = true;
        public bool P80 { get; set; } = true;
        public int P81 { get; set; } = 12;
        public bool P82 { get; set; } = true;
        public int P83 { get; set; } = 1;
        public bool P84 { get; set; } = true;
        public bool P85 { get; set; } = true;
        public bool P86 { get; set; } = true;
        public bool P87 { get; set; } = true;
        public bool P88 { get; set; } 
        public bool P89 { get; set; }
        public bool P90 { get; set; }
        public bool P91 { get; set; }
        public bool P92 { get; set; } = true;
        public bool P93 { get; set; } = true;
        public bool P94 { get; set; } = true;
        public bool P95 { get; set; }
        public bool P96 { get; set; }
        public bool P97 { get; set; } = true;
        /// <summary>
        /// The last property; like the other string defaults it starts empty rather than null.
        /// </summary>
        public string P98 { get; set; } = String.Empty;

        /// <summary>
        /// Arguments come customer first, vehicle second, the reverse of the order they are stored:
        /// new InsertWorkOrderModel(7, 12) leaves P4 = 12 and P5 = 7.
        /// </summary>
        public InsertWorkOrderModel(int customerId, int vehicleId)
        {
			// Overrides the initializer value 2; initializers run before this body.
			this.P4 = vehicleId;
            // Overrides the initializer value 3 in the same way.
            this.P5 = customerId;
        }
    }
}
