/*
 * Review sources to scrape; the values start at one, so a default of zero matches no member.
 */
namespace ELVIREN.MeldaZa.Domain {
    public enum ScrapType
    {
        Yelp = 1,
        Google = 2,
        Facebook = 3,
        SureCritic = 4,
        CarFax = 5,
        CarWise = 6,
        Kukui = 7,
        DealerRater = 8,
        RepairPAL = 9
    }
}
