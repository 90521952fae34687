namespace ELVIREN.MeldaZa.Data.Models
{
    public class VastSlotResponse
    {
        #region Properties
        public int SlotNumber { get; set; }
        public string Description { get; set; }
        public bool IsECommerce { get; set; }
        /// <summary>
        /// Defaults to false and is set only when a step marks the slot as failed.
        /// </summary>
        public bool HasError { get; set; } = false;
        #endregion
    }
}
