/*
 * Tracks one data request by numeric and string IDs, with request and completion dates and an
 * app-completion flag.
 */
using System;

namespace ELVIREN.MeldaZa.Data.Responses;

public class DataAppRequestAllData
{
    public int ID { get; set; }
    public string? BigID { get; set; }

    public DateTime? DateRequest { get; set; }
    public bool? RequestCompleteByApp { get; set; }
    public DateTime? DateComplete { get; set; }
}
