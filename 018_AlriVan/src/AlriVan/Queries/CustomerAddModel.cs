/*
 * Carries the values needed to add one customer: name, birth date, billing and reminder flags,
 * referral, tax setting, visit statistics, membership number and fleet link.
 */
using System;

namespace AlriVan.Queries
{
    public class CustomerAddModel
    {
        // Name
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// This and the other get-only properties can be assigned only in a constructor, and the
        /// class declares none, so they keep their initializers or type defaults. Only the
        /// properties with setters can be filled in.
        /// </summary>
        public string SpouseName { get; } = string.Empty;

        // Birth Date
        public DateTime? DOB { get; }

        // Various flags and profiles
        public bool ChargeOK { get; }
        public DateTime? FeeAssessmentDate { get; }
        public decimal CurrentFeeAmount { get; }
        public int NoLateFee { get; }
        public string JobTitle { get; } = string.Empty;
        /// <summary>
        /// Nullable, but both levels start at 1 unless a caller assigns another value or null.
        /// </summary>
        public int? PartLevel { get; set; } = 1;
        public int? LaborLevel { get; set; } = 1;
        public string Remarks { get; } = string.Empty;
        public string ResaleNum { get; } = string.Empty;
        /// <summary>
        /// This int flag starts at 1, as EMailReminder starts at true.
        /// </summary>
        public int IncludeInCRMCampaign { get; } = 1;
        public bool EMailReminder { get; } = true;
        public DateTime? NewCustFollowUpDate { get; }

        // Reffered By
        public int? RefById { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null, unlike the strings defaulted to empty.
        /// </summary>
        public string RefTypeName { get; }

        // Tax setting
        public bool TaxExempt { get; }

        // Stats
        public DateTime? LastVisited { get; }
        public DateTime? FirstVisited { get; }
        public int DeletedRepairOrderCount { get; }
        public double RepairOrderAdjustment { get; }
        public double BalanceDue { get; }
        public double CreditAmt { get; }

        // These are needed to check if the customer is there already
        public string MembershipNo { get; } = string.Empty;

        // Fleet
        public int? FleetVendorId { get; set; }
        public bool IsDeleted { get; }
        public string FlagText { get; } = string.Empty;
    }
}
