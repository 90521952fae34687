/*
 * Member lookup reply: a return code, member info, membership and an error, of which only the
 * first two have explicit JSON names.
 */
using Newtonsoft.Json;

namespace ELVIREN.MeldaZa.Data.Responses;

public class GetMemberInfoResponse
{
    [JsonProperty("returnCode")]
    public string? ReturnCode { get; set; }

    [JsonProperty("memberInfo")]
    public MemberInfoResponse? MemberInfo { get; set; }
    public MembershipResponse? Membership { get; set; }

    public ErrorResponse? Error { get; set; }
}
