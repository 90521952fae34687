namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;
    using FENSALIX.Framework;

    /// <summary>
    /// OperationTypeEnum
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// OP0
        /// </summary>
        [Description("")]
        [ShortDescription("")]
        OP0 = 1,
        /// <summary>
        /// OP1 - Refinish/Repair 
        /// </summary>
        [Description("Refinish / Repair")]
        [ShortDescription("Refinish/Repair")]
        OP1,
        /// <summary>
        /// OP2 - Remove/Install
        /// </summary>
        [Description("Remove / Install")]
        [ShortDescription("Remove/Install")]
        OP2,
        /// <summary>
        /// OP3 - Additional Labor
        /// </summary>
        [Description("Additional Labor")]
        [ShortDescription("Additional")]
        OP3,
        /// <summary>
        /// OP4 - Alignment
        /// </summary>
        [Description("Alignment")]
        [ShortDescription("Alignment")]
        OP4,
        /// <summary>
        /// OP5 - Overhaul
        /// </summary>
        [Description("Overhaul")]
        [ShortDescription("Overhaul")]
        OP5,
        /// <summary>
        /// OP6 - Refinish
        /// </summary>
        [Description("Refinish")]
        [ShortDescription("Refinish")]
        OP6,
        /// <summary>
        /// OP7 - Inspect
        /// </summary>
        [Description("Inspect")]
        [ShortDescription("Inspect")]
        OP7,
        /// <summary>
        /// OP8 - Check/Adjust
        /// </summary>
        [Description("Check / Adjust")]
        [ShortDescription("Check/Adjust")]
        OP8,
        /// <summary>
        /// OP9 - Repair
        /// </summary>
        [Description("Repair")]
        [ShortDescription("Repair")]
        OP9,
        /// <summary>
        /// OP10 - Section
        /// </summary>
        [Description("Section")]
        [ShortDescription("Section")]
        OP10,
        /// <summary>
        /// OP11 - Remove/Replace
        /// </summary>
        [Description("Remove / Replace")]
        [ShortDescription("Remove/Replace")]
        OP11,
        /// <summary>
        /// OP12 - Remove/Replace - Partial
        /// </summary>
        [Description("Remove / Replace (Partial)")]
        [ShortDescription("Remove/Replace")]
        OP12,
        /// <summary>
        /// OP13 - Additional Costs
        /// </summary>
        [Description("Additional Costs")]
        [ShortDescription("Additional")]
        OP13,
        /// <summary>
        /// OP14 - Additional Operations
        /// </summary>
        [Description("Additional Operations")]
        [ShortDescription("Additional")]
        OP14,
        /// <summary>
        /// OP15 - Blend
        /// </summary>
        [Description("Blend")]
        [ShortDescription("Blend")]
        OP15,
        /// <summary>
        /// OP16 - Sublet
        /// </summary>
        [Description("Sublet")]
        [ShortDescription("Sublet")]
        OP16,
        /// <summary>
        /// OP17 - Related Prior Damage
        /// </summary>
        [Description("Related Prior Damage")]
        [ShortDescription("RPD")]
        OP17,
        /// <summary>
        /// OP18 - Appearance Allowance
        /// </summary>
        [Description("Appearance Allowance")]
        [ShortDescription("AA")]
        OP18,
        /// <summary>
        /// OP19 - Unrelated Prior Damage => UPD
        /// </summary>
        [Description("Unrelated Prior Damage")]
        [ShortDescription("UPD")]
        OP19,
        /// <summary>
        /// OP20 - Remove/Reinstall
        /// </summary>
        [Description("Remove / Reinstall")]
        [ShortDescription("Remove/Reinstall")]
        OP20,
        /// <summary>
        /// OP21 - Remove/Repair
        /// </summary>
        [Description("Remove / Repair")]
        [ShortDescription("Remove/Repair")]
        OP21,
        /// <summary>
        /// OP22 - Repair/Replace
        /// </summary>
        [Description("Repair First, Else Replace")]
        [ShortDescription("Repair/Replace")]
        OP22,
        /// <summary>
        /// OP23 - Redo
        /// </summary>
        [Description("Redo")]
        [ShortDescription("Redo")]
        OP23,
        /// <summary>
        /// OP24 - Chip Guard
        /// </summary>
        [Description("Chip Guard")]
        [ShortDescription("Chip Guard")]
        OP24,
        /// <summary>
        /// OP25 - Two Tone
        /// </summary>
        [Description("Two Tone")]
        [ShortDescription("Two Tone")]
        OP25,
        /// <summary>
        /// OP26 - PDR
        /// </summary>
        [Description("Paintless Dent Repair")]
        [ShortDescription("PDR")]
        OP26,
    }
}
