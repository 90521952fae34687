/*
 * Holds one history line with every value stored as a string. DESCRIP, JOB_ID, LINE_NO and INV_ID
 * are declared non-nullable, and the rest are nullable.
 */
namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

public class HstLinesModel
{
    public string? TYPE { get; set; }
    /// <summary>
    /// HstLineEqualityComparer trims this value when comparing lines.
    /// </summary>
    public string DESCRIP { get; set; }
    public string? MAN { get; set; }
    public string? NUMBER { get; set; }
    public string? QUAN { get; set; }
    public string? TOTALPRICE { get; set; }
    public string? TECH { get; set; }
    public string? VENDOR_ID { get; set; }
    public string? WARRANTY { get; set; }
    public string? COST { get; set; }
    public string? TAXABLE { get; set; }
    public string? DISC { get; set; }
    public string? TRACKINGNO { get; set; }
    public string JOB_ID { get; set; }
    public string LINE_NO { get; set; }
    public string? EST_TIME { get; set; }
    public string? REC_FUDATE { get; set; }
    public string? REC_FUSENT { get; set; }
    public string? DISC_AMT { get; set; }
    public string? TAX_AMT { get; set; }
    public string? TIRE { get; set; }
    public string? INSP_ITEM { get; set; }
    public string? REC_COMPLT { get; set; }
    /// <summary>
    /// HstLineEqualityComparer uses this to compare and hash lines.
    /// </summary>
    public string INV_ID { get; set; }
}
