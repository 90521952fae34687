/*
 * Error payload mapped by Newtonsoft to camel-case JSON names; the timestamp is read from the key
 * "timeStamp", whose case differs from the property name.
 */
using System;
using Newtonsoft.Json;

namespace ELVIREN.MeldaZa.Data.Responses;

public class ErrorResponse
{
    [JsonProperty("errorCode")]
    public string? ErrorCode { get; set; }

    [JsonProperty("errorMessage")]
    public string? ErrorMessage { get; set; }

    [JsonProperty("transactionId")]
    public string? TransactionId { get; set; }

    [JsonProperty("timeStamp")]
    public DateTime Timestamp { get; set; }
}
