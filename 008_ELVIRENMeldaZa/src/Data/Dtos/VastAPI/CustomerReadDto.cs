/*
 * Customer record as read back, adding CustomerNumber to the create fields.
 */
namespace ELVIREN.MeldaZa.Data.Dtos.VastAPI
{
    public class CustomerReadDto : CustomerCreateDto
    {
        public string CustomerNumber { get; set; }
    }
}
