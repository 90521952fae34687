/*
 * Wraps one equipment description typed as object, so XmlSerializer writes its runtime type in an
 * xsi:type attribute.
 */
using FENSALIX.Common.DomainObjects.TotalLoss.Request;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    public class EquipmentItem
    {
        private object descriptionField;

        public object Description
        {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
