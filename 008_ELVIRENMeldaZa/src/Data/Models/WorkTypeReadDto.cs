/*
 * Describes one work type of an appointment. Its ID and estimated time are text, and HasError
 * starts false.
 */
namespace ELVIREN.MeldaZa.Data.Models
{
    public class WorkTypeReadDto
    {
        #region Properties
        public string ID { get; set; }
        public string Description { get; set; }
        public string EstimatedTime { get; set; }
        public bool HasError { get; set; } = false;
        #endregion
    }
}
