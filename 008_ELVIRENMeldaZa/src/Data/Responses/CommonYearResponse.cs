/*
 * Two flat holders: one for a vehicle year with make, model and sub-model names, and one for a
 * category with its sub-category.
 */
namespace ELVIREN.MeldaZa.Data.Responses;

public class CommonYearResponse
{
    public string? YearId { get; set; }
    public string? MakeName { get; set; }
    public string? ModelName { get; set; }
    public string? SubModelName { get; set; }
}

public class CommonCategoryResponse
{
    public string? Category { get; set; }
    public string? SubCategory { get; set; }
}
