using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class describing Estimatics specific settings within the repair facility.
    /// </summary>
    public class RepairFacilityEstimatics : Framework.XmlVersionConvertableBase
    {
        #region Public Instance Properties

        /// <summary>
        /// Gets or sets the FK to the RepairerID of this RepairFacility in the DB
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Gets or sets the preference for including edging costs as Normal, Clear, or Never
        /// </summary>
        public LaborPromptType AddForEdging { get; set; }
        
        /// <summary>
        /// Gets or sets the preference for including Underside 
        /// </summary>
        public LaborPromptType AddForUnderside { get; set; }
        
        /// <summary>
        /// Gets or sets the preference for including Inside costs
        /// </summary>
        public LaborPromptType AddForInside { get; set; }
        
        /// <summary>
        /// Gets or sets the preference for including Bumper Refish
        /// </summary>
        public LaborPromptType BumperRefinish { get; set; }
        
        /// <summary>
        /// Gets or sets the preference for including Headlamp Aim 
        /// </summary>
        public LaborPromptType AimHeadlamps { get; set; }
        
        /// <summary>
        /// Gets or sets the preference for including Evac and Recharge costs
        /// </summary>
        public LaborPromptType EvacuateAndRecharge { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating if the Compare operations can be done automatically or if they need to
        /// be manually clicked by the user.
        /// </summary>
        public bool EnableAutoCompare { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating if the compare should build up additional operations with the autofill
        /// </summary>
        public bool EnableAutoFillOnCompare { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the PreEstimate PreScan should give ACV and Gross warnings
        /// </summary>
        public bool DisplayTotalLossThresholdWarnings { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating wether the frame sheet is available within estimatics
        /// </summary>
        public bool DisplayFrameSheet { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether to limit the PDR Coin size to Small
        /// </summary>
        public bool RestrictPdrCoinSize { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if we will include labor hours on the estimate report
        /// </summary>
        /// <remarks>
        /// This setting will be added in schema version 2.0.
        /// </remarks>
        public bool IncludeLaborHoursOnEstimateReport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if we will use the estimate hours instead of default additional hours on the work order report
        /// </summary>
        /// <remarks>
        /// This setting will be added in schema version 2.0.
        /// </remarks>
        public bool UseEstimateHoursOnWorkOrderReport { get; set; }

        /// <summary>
        /// Gets or sets the preferred sequence method for calculating estimates.
        /// </summary>
        /// <remarks>
        /// This setting will be added in schema version 4.3.
        /// </remarks>
        public EstimateSequenceType? EstimateSequence { get; set; }

        #endregion

        #region IXmlConvertable implementation

        /// <summary>
        /// Gets the root name of the Xml element for a RepairFacilityEstimatics object
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML info for this RepairFacilityEstimatics object
        /// </summary>
        /// <param name="xmlReader">The XmlReader containing the XML to be parsed to populate this object</param>
        /// <param name="versionNumber">The version number of this XML tag</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The read order must mirror WriteXml exactly, element for element.
            RepairFacilityID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The labor prompt settings are stored as the enum's integer ID, matching the (int)
            // casts in WriteXml. Renaming enum members does not change stored data, but
            // renumbering them does.
            AddForEdging = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.AddForEdging);
            AddForUnderside = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.AddForUnderside);
            AddForInside = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.AddForInside);
            BumperRefinish = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.BumperRefinish);
            AimHeadlamps = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.AimHeadlamps);
            EvacuateAndRecharge = Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<LaborPromptType>(xmlReader, XmlTag.EvacuateAndRecharge);
            EnableAutoCompare = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.EnableAutoCompare);
            EnableAutoFillOnCompare = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.EnableAutoFillOnCompare);
            DisplayTotalLossThresholdWarnings = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.DisplayTotalLossThresholdWarnings);
            DisplayFrameSheet = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.DisplayFrameSheet);
            RestrictPdrCoinSize = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.RestrictPdrCoinSize);
            // This element only exists in XML written at version 2 or later. When it is missing,
            // the setting defaults to true, so older data keeps labor hours on the estimate
            // report.
            IncludeLaborHoursOnEstimateReport = Framework.Xml.XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IncludeLaborHoursOnEstimateReport) ?? true;
            // Also only present from version 2. When it is missing, the setting defaults to false,
            // so the work order report keeps its default additional hours.
            UseEstimateHoursOnWorkOrderReport = Framework.Xml.XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseEstimateHoursOnWorkOrderReport) ?? false;
            // Unlike the labor prompts, the sequence is stored by enum name. It stays null when
            // the element is absent, for example in XML written before version 43.
            EstimateSequence = Framework.Xml.XmlUtility.ReadOptionalElementAsEnumName<EstimateSequenceType>(xmlReader, XmlTag.EstimateSequence);
        }

        /// <summary>
        /// Writes the XML for this RepairFacilityEstimatics object
        /// </summary>
        /// <param name="xmlWriter">The XMLWriter to be written to</param>
        /// <param name="versionNumber">The version number of the XML tag to be written out</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AddForEdging, (int)AddForEdging);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AddForUnderside, (int)AddForUnderside);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AddForInside, (int)AddForInside);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BumperRefinish, (int)BumperRefinish);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AimHeadlamps, (int)AimHeadlamps);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EvacuateAndRecharge, (int)EvacuateAndRecharge);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EnableAutoCompare, EnableAutoCompare);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EnableAutoFillOnCompare, EnableAutoFillOnCompare);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayTotalLossThresholdWarnings, DisplayTotalLossThresholdWarnings);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayFrameSheet, DisplayFrameSheet);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RestrictPdrCoinSize, RestrictPdrCoinSize);
            // Emitted only when versionNumber is at least 2, so readers of older versions never
            // see the element. Its reader supplies a default when it is absent.
            Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IncludeLaborHoursOnEstimateReport, versionNumber, 2, IncludeLaborHoursOnEstimateReport);
            Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.UseEstimateHoursOnWorkOrderReport, versionNumber, 2, UseEstimateHoursOnWorkOrderReport);
            // The threshold of 43 corresponds to the schema 4.3 noted on the property. As an
            // optional element, a null EstimateSequence is not written.
            Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateSequence, versionNumber, 43, EstimateSequence);
        }
        #endregion

        #region Private XmlTag class for tag names
        /// <summary>
        /// Private XML Tag class for cleaner code and files.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilityEstimatics";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AddForEdging = "addForEdging";
            public const string AddForUnderside = "addForUnderside";
            public const string AddForInside = "addForInside";
            public const string BumperRefinish = "bumperRefinish";
            public const string AimHeadlamps = "aimHeadlamps";
            public const string EvacuateAndRecharge = "evacuateAndRecharge";
            public const string EnableAutoCompare = "enableAutoCompare";
            public const string EnableAutoFillOnCompare = "enableAutoFillOnCompare";
            public const string DisplayTotalLossThresholdWarnings = "displayTotalLossThresholdWarnings";
            public const string DisplayFrameSheet = "displayFrameSheet";
            public const string RestrictPdrCoinSize = "restrictPdrCoinSize";
            public const string IncludeLaborHoursOnEstimateReport = "includeLaborHoursOnEstimateReport";
            public const string UseEstimateHoursOnWorkOrderReport = "useEstimateHoursOnWorkOrderReport";
            public const string EstimateSequence = "estimateSequence";
        }
        #endregion
    }
}
