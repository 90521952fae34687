/*
 * Defines the account definitions as integer-backed enum members, each with a
 * System.ComponentModel.Description text. Every value is set explicitly, so the numbers, not the
 * declaration order, identify a member. The descriptions run from part sources up to 'Custom Part'
 * (12), then labor categories up to 'Custom Labor' (28), then materials, tax, freight, towing,
 * storage and adjustment entries.
 */
#region Namespace Imports

using System;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of account definitions
    /// </summary>
    public enum AccountDefinition
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value of this enum matches no member.
        /// </summary>
        [System.ComponentModel.Description("OEM")]
        PAN = 1,
        [System.ComponentModel.Description("OEM, Partial")]
        PAP = 2,
        [System.ComponentModel.Description("LKQ")]
        PAL = 3,
        [System.ComponentModel.Description("Aftermarket")]
        PAA = 4,
        [System.ComponentModel.Description("Re-Manufactured")]
        PAM = 5,
        [System.ComponentModel.Description("Re-Cored")]
        PAR = 6,
        [System.ComponentModel.Description("Re-Chrome")]
        PAC = 7,
        [System.ComponentModel.Description("Existing")]
        PAE = 8,
        [System.ComponentModel.Description("Glass")]
        PAG = 9,
        [System.ComponentModel.Description("Other")]
        PAO = 10,
        [System.ComponentModel.Description("Sublet")]
        PAS = 11,
        [System.ComponentModel.Description("Custom Part")]
        CustomPart = 12,
        [System.ComponentModel.Description("Body")]
        LAB = 13,
        [System.ComponentModel.Description("Diagnostic")]
        LAD = 14,
        [System.ComponentModel.Description("Electrical")]
        LAE = 15,
        [System.ComponentModel.Description("Refinish / Paint")]
        LAR = 16,
        [System.ComponentModel.Description("Structural")]
        LAS = 17,
        [System.ComponentModel.Description("Frame")]
        LAF = 18,
        [System.ComponentModel.Description("Mechanical")]
        LAM = 19,
        /// <summary>
        /// LAG has the same description, 'Glass', as PAG (9), so the text alone cannot be mapped
        /// back to a single member.
        /// </summary>
        [System.ComponentModel.Description("Glass")]
        LAG = 20,
        [System.ComponentModel.Description("User Defined")]
        LAU = 21,
        /// <summary>
        /// Value 22 is skipped between LAU (21) and LA1 (23), so integers cast into this enum are
        /// not a contiguous range.
        /// </summary>
        [System.ComponentModel.Description("User Defined Type 1")]
        LA1 = 23,
        [System.ComponentModel.Description("User Defined Type 2")]
        LA2 = 24,
        [System.ComponentModel.Description("User Defined Type 3")]
        LA3 = 25,
        [System.ComponentModel.Description("User Defined Type 4")]
        LA4 = 26,
        [System.ComponentModel.Description("Custom Labor")]
        CustomLabor = 28,
        [System.ComponentModel.Description("Paint Materials")]
        MAPA = 29,
        [System.ComponentModel.Description("Shop Materials")]
        MASH = 30,
        /// <summary>
        /// Numbering jumps from MASH (30) to SalesTax (38), so 31 through 37 have no member, and
        /// Enum.IsDefined returns false for them.
        /// </summary>
        [System.ComponentModel.Description("Sales Tax Payable")]
        SalesTax = 38,
        [System.ComponentModel.Description("Prepaid Sales Tax")]
        PrePaidSalesTax = 39,
        [System.ComponentModel.Description("Freight")]
        Freight = 40,
        [System.ComponentModel.Description("Restock")]
        Restock = 41,
        [System.ComponentModel.Description("Custom Misc")]
        CustomMisc = 42,
        /// <summary>
        /// OTTW, OTST and MAHW also exist in AdditionalCostType with other numbers (4, 3 and 6
        /// there), so converting between the two enums by integer gives a different member.
        /// </summary>
        [System.ComponentModel.Description("Towing")]
        OTTW = 43,
        [System.ComponentModel.Description("Storage")]
        OTST = 44,
        [System.ComponentModel.Description("Hazardous Waste")]
        MAHW = 45,
        [System.ComponentModel.Description("Adjustment - Sales")]
        AdjSales = 46,
        [System.ComponentModel.Description("Adjustment - Taxes")]
        AdjTaxes = 47,
        [System.ComponentModel.Description("Adjustment - Discount (Taxable)")]
        AdjDiscTaxable = 48,
        [System.ComponentModel.Description("Adjustment - Discount (Non-taxable)")]
        AdjDiscNonTaxable = 49,
    }
}
