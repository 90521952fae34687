/*
 * Time units from Seconds to Year, written as binary literals with consecutive values 0 to 7.
 */
namespace ELVIREN.MeldaZa.Application.ShopManagement.Constants
{
    public enum TMScheduler
    {
        Seconds = 0b0,
        Minutes = 0b1,
        Hour = 0b10,
        HalfDay = 0b11,
        Day = 0b100,
        Week = 0b101,
        Month = 0b110,
        Year = 0b111
    }
}
