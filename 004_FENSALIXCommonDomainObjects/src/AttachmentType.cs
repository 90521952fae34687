/*
 * Classifies imported attachments as byte values 1 through 10, each with a Description text.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// defines the types of attachments being imported.
    /// </summary>
    public enum AttachmentType : byte
    {
        [Description("Photo")]   PhotoDocument = 1,
        [Description("Estimate PDF")]    EstimatePDF = 2,
        [Description("Total Loss Data Grid")]   EstimatePDFTotalLossGrid = 3,
        /// <summary>
        /// PenProDataFile, ADxEDataFile, PathwaysDataFile and UltraMateDataFile all use the
        /// description 'Data File', so only the member or its number tells these four apart.
        /// </summary>
        [Description("Data File")]    PenProDataFile = 4,
        [Description("Data File")]    ADxEDataFile = 5,
        [Description("Data File")]    PathwaysDataFile =6,
        [Description("Data File")]    UltraMateDataFile = 7,
        [Description("Advisor Report")]    AdvisorReportPDF = 8,
        [Description("Claim Summary Report")] ClaimSummaryReportPDF = 9,
        [Description("Diminished Value Report")] DiminishedValueReportPDF = 10
    }
}
