/*
 * Customer as read back: all create fields plus CustomerNumber.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Dtos.VastAPI
{
    public class CustomerReadDto : CustomerCreateDto
    {
        public string CustomerNumber { get; set; }
    }
}
