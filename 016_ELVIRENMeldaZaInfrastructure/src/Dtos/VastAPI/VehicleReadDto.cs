/*
 * Vehicle as read back: all create fields plus a numeric Vehicle_Number.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Dtos.VastAPI
{
    public class VehicleReadDto : VehicleCreateDto
    {
        public long Vehicle_Number { get; set; }
    }
}
