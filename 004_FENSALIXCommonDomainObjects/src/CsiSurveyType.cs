/*
 * Byte-backed survey classifications numbered 1 to 3, each with a Description text.
 */
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Classification of survey.
    /// </summary>
    public enum CsiSurveyType : byte
    {
        [System.ComponentModel.Description("Insurance")]
        Insurance = 1,
        [System.ComponentModel.Description("Shop")]
        Shop = 2,
        [System.ComponentModel.Description("Post Delivery")]
        PostDelivery = 3
    }
}
