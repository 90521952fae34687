/*
 * Lists sources numbered 1 to 9, so the default value 0 matches no member.
 */
namespace ELVIREN.MeldaZa.Application.ShopManagement.Constants
{
    public enum ScrapType
    {
        Yelp = 1,
        Google,
        Facebook,
        SureCritic,
        CarFax,
        CarWise,
        Kukui,
        DealerRater,
        RepairPAL
    }
}
