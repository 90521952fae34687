/*
 * Club record: code, name, description, an optional parent code and an optional list of child
 * codes as strings.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Data.Responses;

public class ClubResponse
{
    public string? ClubCode { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? ParentClubCode { get; set; }

    public List<string>? Children { get; set; }
}
