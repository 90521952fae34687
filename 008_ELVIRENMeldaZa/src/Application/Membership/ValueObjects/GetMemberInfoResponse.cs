/*
 * Shape of a member-info reply. returnCode and memberInfo are mapped by explicit JSON names.
 * Membership and Error have no attribute, so Newtonsoft matches them by property name, which it
 * does case-insensitively when deserialising.
 */
using ELVIREN.MeldaZa.Data.Responses;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;

namespace ELVIREN.MeldaZa.Application.Membership.ValueObjects
{
    public class GetMemberInfoResponse
    {
        #region Properties
        [JsonProperty("returnCode")]
        public string ReturnCode { get; set; }

        [JsonProperty("memberInfo")]
        public MemberInfoResponse MemberInfo { get; set; }

        public MembershipResponse Membership { get; set; }

        public ErrorResponse Error { get; set; }
        #endregion
    }
}
