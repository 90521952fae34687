/*
 * Holds one vehicle record as a plain property bag, with no logic of its own.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge
{
    public class VehicleModel
    {
        /// <summary>
        /// VEH_ID and CUST_ID are non-nullable int and form the key that VehicleEqualityComparer
        /// compares. An unset value reads as 0, so two unset records compare equal.
        /// </summary>
        public int VEH_ID { get; set; }
        public int CUST_ID { get; set; }
        /// <summary>
        /// YEAR, like INSP_DUE, PRODUC_DAT and OLD_ODOM, is a string, not a number or a date.
        /// Parsing is left to the caller.
        /// </summary>
        public string YEAR { get; set; }
        public string MAKE { get; set; }
        public string MODEL { get; set; }
        public string SUBMODEL { get; set; }
        public string DESCRIP { get; set; }
        public string ENG { get; set; }
        public int? AAIA_ID { get; set; }
        public string VIN { get; set; }
        public string LICENSE { get; set; }
        public string FLEET_ID { get; set; }
        public string INSP_DUE { get; set; }
        public string REG_TO { get; set; }
        public string PRODUC_DAT { get; set; }
        public int? GVW { get; set; }
        public int? LSTOUTMILE { get; set; }
        public int? IN_MILEAGE { get; set; }
        public DateTime? LSTINDATE { get; set; }
        public bool? CK1 { get; set; }
        public bool? CK2 { get; set; }
     
        /// <summary>
        /// DATE, MILEAGE and FU_SENT each come as nine numbered slots, 1 to 9, of DateTime?, int?
        /// and bool?. Code that walks them must name each property, since they are not a
        /// collection.
        /// </summary>
        public DateTime? DATE1 { get; set; }
        public DateTime? DATE2 { get; set; }
        public DateTime? DATE3 { get; set; }
        public DateTime? DATE4 { get; set; }
        public DateTime? DATE5 { get; set; }
        public DateTime? DATE6 { get; set; }
        public DateTime? DATE7 { get; set; }
        public DateTime? DATE8 { get; set; }
        public DateTime? DATE9 { get; set; }
     
        public int? MILEAGE1 { get; set; }
        public int? MILEAGE2 { get; set; }
        public int? MILEAGE3 { get; set; }
        public int? MILEAGE4 { get; set; }
        public int? MILEAGE5 { get; set; }
        public int? MILEAGE6 { get; set; }
        public int? MILEAGE7 { get; set; }
        public int? MILEAGE8 { get; set; }
        public int? MILEAGE9 { get; set; }
        public bool? FU_SENT1 { get; set; }
        public bool? FU_SENT2 { get; set; }
        public bool? FU_SENT3 { get; set; }
        public bool? FU_SENT4 { get; set; }
        public bool? FU_SENT5 { get; set; }
        public bool? FU_SENT6 { get; set; }
        public bool? FU_SENT7 { get; set; }
        public bool? FU_SENT8 { get; set; }
        public bool? FU_SENT9 { get; set; }
        public string NOTES { get; set; }
        public string USER_DEF1 { get; set; }
        public string USER_DEF2 { get; set; }
        public int? AVGMOMILES { get; set; }
        /// <summary>
        /// OLD_CUSTID is long?, while CUST_ID is int. Converting between them can overflow.
        /// </summary>
        public long? OLD_CUSTID { get; set; }
        public string INSURANCE { get; set; }
        public string POLICY_NUM { get; set; }
        public string OLD_ODOM { get; set; }
        public DateTime? O_ODM_DATE { get; set; }
        public string BODY_TYPE { get; set; }
        public string MFRBODCODE { get; set; }
        public string VCDBBODTYP { get; set; }
        public string DRIVETYP { get; set; }
        public string TRANS { get; set; }
        public string BRAKES { get; set; }
        public string SPRINGTYP { get; set; }
        public string STEERING { get; set; }
        public string BED_STYLE { get; set; }
        public string WHEELBASE { get; set; }
        /// <summary>
        /// These ids are all long?, unlike the int? AAIA_ID and CAT_SELECT.
        /// </summary>
        public long? BASEVEH_ID { get; set; }
        public long? VEHICLE_ID { get; set; }
        public long? ENG_CFG_ID { get; set; }
        public long? ENG_DES_ID { get; set; }
        public long? MFRBODY_ID { get; set; }
        public long? DRIVTYP_ID { get; set; }
        public int? CAT_SELECT { get; set; }
    }
}
