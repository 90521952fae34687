namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;
    using FENSALIX.Framework;

    /// <summary>
    /// Part Types which can be selected when adding and editing a part.  These values map directly to the Pathways 2.0.0 values.
    /// </summary>
    public enum PartType
    {
        /// <summary>
        /// OEM
        /// </summary>
        [ShortDescription("OEM")]
        [Description("OEM")]
        PAN = 1,
        
        /// <summary>
        /// OEM, Partial
        /// </summary>
        [ShortDescription("OEM")]
        [Description("OEM, Partial")]
        PAP = 2,

        /// <summary>
        /// LKQ
        /// </summary>
        [ShortDescription("Used")]
        [Description("LKQ")]
        PAL = 3,

        /// <summary>
        /// A/M
        /// </summary>
        [ShortDescription("A/M")]
        [Description("A/M")]
        PAA = 4,

        /// <summary>
        /// Remanufactured
        /// </summary>
        [ShortDescription("Reman")]
        [Description("Remanufactured")]
        PAM = 5,

        /// <summary>
        /// Re-Cored
        /// </summary>
        [ShortDescription("Recor")]
        [Description("Re-Cored")]
        PAR = 6,

        /// <summary>
        /// Re-Chrome
        /// </summary>
        [ShortDescription("Rechr")]
        [Description("Re-Chrome")]
        PAC = 7,

        /// <summary>
        /// Existing
        /// </summary>
        [ShortDescription("Exist")]
        [Description("Existing")]
        PAE = 8,

        /// <summary>
        /// Glass
        /// </summary>
        [ShortDescription("Glass")]
        [Description("Glass")]
        PAG = 9,

        /// <summary>
        /// Other
        /// </summary>
        [ShortDescription("Other")]
        [Description("Other")]
        PAO = 10,

        /// <summary>
        /// Sublet
        /// </summary>
        [ShortDescription("Sublet")]
        [Description("Sublet")]
        PAS = 11,

        /// <summary>
        /// Total.  DEPRECATED in EMSv2, however it may still occur in Pathways.
        /// </summary>
        [ShortDescription("Total")]
        [Description("Parts Total")]
        PAT = 12,

        /// <summary>
        /// Sublet.  DEPRECATED in EMSv2, however it may still occur in Pathways.
        /// </summary>
        [ShortDescription("Sublet")]
        [Description("Parts Sublet")]
        PASL = 13,
    }
}
