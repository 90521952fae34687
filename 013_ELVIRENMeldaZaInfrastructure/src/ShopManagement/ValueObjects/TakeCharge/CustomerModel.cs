/*
 * Holds one customer record as settable properties, with no logic of its own. Most properties are
 * nullable, so database null values can be stored without a substitute value.
 * CustomerEqualityComparer compares and hashes customers by CUST_ID alone, which is a non-nullable
 * int and defaults to 0.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

//ALL THE FIELD NAME ARE MUST BE MATCH WITH THE TABLE FIELD NAMES
public class CustomerModel
{
    /// <summary>
    /// This is the only property that CustomerEqualityComparer uses, so two records with the same
    /// value count as one customer.
    /// </summary>
    public int CUST_ID { get; set; }
    public string? FILE_NAME { get; set; }
    /// <summary>
    /// Nullable flags keep three states: true, false and unknown (null).
    /// </summary>
    public bool? BUS_ORG { get; set; }
    public string? FIRST_NAME { get; set; }
    public string? CONTACT { get; set; }
    public string? CUST_TYPE { get; set; }
    public string? ADDRESS1 { get; set; }
    public string? ADDRESS2 { get; set; }
    public string? ZIP_CODE { get; set; }
    public string? CITY { get; set; }
    public string? STATE { get; set; }
    public string? COUNTY { get; set; }
    public string? PHONE1TYP { get; set; }
    public string? MyProperty { get; set; }
    public string? PHONE1AREA { get; set; }
    public string? PHONE1NUM { get; set; }
    public string? PHONE1EXT { get; set; }
    public string? PHONE1FROM { get; set; }
    public string? PHONE1TILL { get; set; }
    public string? PHONE2TYP { get; set; }
    public string? PHONE2AREA { get; set; }
    public string? PHONE2NUM { get; set; }
    public string? PHONE2EXT { get; set; }
    public string? PHONE2FROM { get; set; }
    public string? PHONE2TILL { get; set; }
    public string? PHONE3TYP { get; set; }
    public string? PHONE3AREA { get; set; }
    public string? PHONE3NUM { get; set; }
    public string? PHONE3EXT { get; set; }
    public string? PHONE3FROM { get; set; }
    public string? PHONE3TILL { get; set; }
    public string? PAYMENT { get; set; }
    /// <summary>
    /// The counts, dates and amounts are nullable value types, so a missing value stays null rather
    /// than 0.
    /// </summary>
    public int? AUTH { get; set; }
    public bool? OPEN_INV { get; set; }
    public int? OPEN_CNT { get; set; }
    public DateTime? OPEN_SINCE { get; set; }
    public decimal? OPEN_BAL { get; set; }
    public string? EMAIL { get; set; }
    public bool? FOLLOWUPS { get; set; }
    public string? USER_DEF1 { get; set; }
    public bool? PO_REQUIRD { get; set; }
    public bool? TAXABLE { get; set; }
    public bool? COUNTER { get; set; }
    public bool? INACTIVE { get; set; }
    public bool? FU_DEF0 { get; set; }
    public bool? FU_DEF1 { get; set; }
    public bool? FU_DEF2 { get; set; }
    public bool? FU_DEF3 { get; set; }
    public bool? FU_DEF4 { get; set; }
    public bool? FU_DEF5 { get; set; }
    public string? SOURCE { get; set; }
    public string? LAST_REFRD { get; set; }
    public string? REF_BY { get; set; }
}
