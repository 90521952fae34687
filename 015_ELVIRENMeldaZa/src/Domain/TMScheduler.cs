/*
 * Scheduling interval units from seconds to year, numbered upward from zero.
 */
namespace ELVIREN.MeldaZa.Domain {
    public enum TMScheduler {
        Seconds = 0,
        Minutes = 1,
        Hour = 2,
        HalfDay = 3,
        Day = 4,
        Week = 5,
        Month = 6,
        Year = 7,
    }
}
