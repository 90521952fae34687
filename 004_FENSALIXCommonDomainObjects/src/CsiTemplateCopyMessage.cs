/*
 * Outcomes of copying a survey template; Success is 0 and each Description holds a full sentence
 * for that outcome.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum CsiTemplateCopyMessage
    {
        [Description("Template created successfully.")]
        Success = 0,
        [Description("Source template was modified or deleted.")]
        ModifiedOrDeleted = 1,
        [Description("A template with the same name already exists.")]
        SameNameExists = 2,
        [Description("A template for the specified data share partner already exists.")]
        SharedPartnerExists = 3
    }
}
