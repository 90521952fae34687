/*
 * Defines note categories and note types for a workfile, along with the display and multiplicity
 * rules attached to each note type. Every WorkFileNoteType member carries a WorkFileNoteRule that
 * sets when the note is shown and whether several may exist. Each member also carries a
 * Description used as its label.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;

 
    /// <summary>
    /// RepairFacility = 0 is labelled General, so the default category displays as General. Values
    /// run up to ContactCenter = 10.
    /// </summary>
    public enum WorkFileNoteCategory {
        [Description("General")]
        RepairFacility = 0,

        [Description("Contacts")]
        Contact = 1,

        [Description("Damage")]
        Damage = 2,

        [Description("Estimate")]
        Estimate = 3,

        [Description("Insurance Messages")]
        InsuranceMessages = 4,

        [Description("Towing Worksheet")]
        TowingWorksheet = 5,

        [Description("Insurance")]
        Insurance = 6,

        [Description("Extended Condition")]
        ExtendedCondition = 7,

        [Description("Estimate Review")]
        EstimateReview = 8,

        [Description("Customer Communication")]
        CustomerMessage = 9,

        [Description("Contact Center")]
        ContactCenter = 10
    }

    /// <summary>
    /// Used as the DisplayRule of a WorkFileNoteRule, choosing between always showing the note and
    /// showing it only when a note of that type exists.
    /// </summary>
    public enum WorkFileNoteDisplay {
        Always = 0,
        OnlyWhenNoteExists = 1
    }

    /// <summary>
    /// Used as the MultiplicityRule of a WorkFileNoteRule, choosing between one note and several
    /// notes per type.
    /// </summary>
    public enum WorkFileNoteMultiplicity {
        Single = 0,
        Multiple = 1
    }

    /// <summary>
    /// Every member pairs Always with Single, or OnlyWhenNoteExists with Multiple. The damage,
    /// estimate, UPD estimate and towing types are always shown and single, while general, contact,
    /// estimate line, UPD estimate line and insurance message notes appear only when present and
    /// may repeat.
    /// </summary>
    public enum WorkFileNoteType {
        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.OnlyWhenNoteExists, MultiplicityRule = WorkFileNoteMultiplicity.Multiple),
        Description("General")]
        RepairFacility = 0,

        /// <summary>
        /// Contact has no explicit value and takes 1, following RepairFacility = 0.
        /// </summary>
        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.OnlyWhenNoteExists, MultiplicityRule = WorkFileNoteMultiplicity.Multiple),
        Description("[Contact Name]")]
        Contact,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("Damage - Prior")]
        PriorDamage = 2,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("Damage - Frame")]
        FrameDamage = 3,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("Damage - Impact")]
        ImpactDamage = 4,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("Estimate")]
        Estimate = 5,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.OnlyWhenNoteExists, MultiplicityRule = WorkFileNoteMultiplicity.Multiple),
        Description("Estimate Line [Number]")]
        EstimateLine = 6,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("UPD Estimate")]
        UpdEstimate = 7,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.OnlyWhenNoteExists, MultiplicityRule = WorkFileNoteMultiplicity.Multiple),
        Description("UPD Estimate Line [Number]")]
        UpdEstimateLine = 8,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.Always, MultiplicityRule = WorkFileNoteMultiplicity.Single)]
        [Description("Towing Worksheet")]
        TowingWorksheet = 9,

        [WorkFileNoteRule(DisplayRule = WorkFileNoteDisplay.OnlyWhenNoteExists, MultiplicityRule = WorkFileNoteMultiplicity.Multiple),
        Description("Insurance Message")]
        InsuranceMessage = 10
    }
}
