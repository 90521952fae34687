namespace ELVIREN.MeldaZa.Application.Membership.ValueObjects
{
    /// <summary>
    /// The "memberInfo" part of a member search answer; passed on as the membership API returns it.
    /// </summary>
    public class MemberInfoResponse
    {
    }

    /// <summary>
    /// The "membership" part of a member search answer; passed on as the membership API returns it.
    /// </summary>
    public class MembershipResponse
    {
    }
}
