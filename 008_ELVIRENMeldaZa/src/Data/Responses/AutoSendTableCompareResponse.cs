/*
 * Plain data holder of four optional strings naming tables, compare keys and an import statement.
 */
namespace ELVIREN.MeldaZa.Data.Responses;

public class AutoSendTableCompareResponse
{
    public string? DestinationTable { get; set; }
    public string? CompareKeys { get; set; }
    public string? ImpStatement { get; set; }
    public string? TableName { get; set; }
}
