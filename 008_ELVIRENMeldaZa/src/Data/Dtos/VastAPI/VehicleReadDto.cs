/*
 * Vehicle record as read back, adding a numeric Vehicle_Number to the create fields.
 */
namespace ELVIREN.MeldaZa.Data.Dtos.VastAPI
{
    public class VehicleReadDto : VehicleCreateDto
    {
        public long Vehicle_Number { get; set; }
    }
}
