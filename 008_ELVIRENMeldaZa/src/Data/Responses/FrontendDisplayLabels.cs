/*
 * Four optional text labels for region, district, promotions and user fields in a display.
 */
namespace ELVIREN.MeldaZa.Data.Responses;

public class FrontendDisplayLabels
{
    public string? RegionLabel { get; set; }
    public string? DistrictLabel { get; set; }
    public string? PromotionsLabel { get; set; }
    public string? UserLabel { get; set; }
}
