namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using FENSALIX.Framework;
    using System.Diagnostics;
    using FENSALIX.Framework.Xml;
    using System.Linq;

    /// <summary>
    /// Represents a Dispatch View setting.
    /// </summary>
    public class DispatchViewSetting : XmlVersionConvertableBase
    {
        /// <summary>
        /// Constants for the XML tags.
        /// </summary>
        private static class XmlTag
        {
            public static class ViewSettingCarrierRule
            {
                public const string Root = "carrierRule";
                public const string CarrierCode = "carrierCode";
                public const string AllowLeveling = "allowLeveling";
                public const string DispatchCallTimeframe = "dispatchedCallTimeframe";
            }

            public const string Root = "dispatchViewSetting";
            public const string LastModifiedDateTime = "lastModifiedDateTime";
            public const string ValidateNotes = "validateNotes";
            /// <summary>
            /// These two tag names start with a capital letter, unlike the other tags, and must
            /// match the existing XML exactly.
            /// </summary>
            public const string EarliestCallTime = "EarliestCallTime";
            public const string LatestCallTime = "LatestCallTime";
            public const string DefaultCallBackTime = "defaultCallBackTime";
            public const string EstimateAppointmentDuration = "estimateAppointmentDuration";
            public const string RepairAppointmentDuration = "repairAppointmentDuration";
            public const string CarrierRules = "carrierRules";
        }

        /// <summary>
        /// Specific settings for a carrier rule within the Dispatch View Settings.
        /// </summary>
        public class ViewSettingCarrierRule : XmlVersionConvertableBase
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ViewSettingCarrierRule"/> class.
            /// </summary>
            public ViewSettingCarrierRule()
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ViewSettingCarrierRule"/> class.
            /// </summary>
            /// <param name="contactCenterCarrierRule">The contact center carrier rule.</param>
            public ViewSettingCarrierRule(ContactCenterCarrierRule contactCenterCarrierRule)
            {
                // This copies only three fields from the contact-center rule. The code and
                // leveling flag have private setters, so outside this constructor only ReadXml can
                // set them.
                this.CarrierCode = contactCenterCarrierRule.CarrierCode;
                this.AllowLeveling = contactCenterCarrierRule.AllowLeveling;
                this.DispatchedCallTimeframe = contactCenterCarrierRule.DispatchedCallTimeframe;
            }

            /// <summary>
            /// Gets or sets the carrier code.
            /// </summary>
            /// <value>The carrier code.</value>
            public string CarrierCode
            {
                get;
                private set;
            }

            /// <summary>
            /// Gets a value indicating whether this <see cref="ViewSettingCarrierRule"/> allow leveling.
            /// </summary>
            /// <value><c>true</c> if allow leveling; otherwise, <c>false</c>.</value>
            public bool AllowLeveling
            {
                get;
                private set;
            }

            /// <summary>
            /// Gets or sets the dispatched call timeframe.
            /// </summary>
            /// <value>The dispatched call timeframe.</value>
            public short? DispatchedCallTimeframe
            {
                get;
                set;
            }

            /// <summary>
            /// Gets the XML root tag for writing the entire object.
            /// </summary>
            /// <value>The XML root tag.</value>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public override string XmlTagRoot
            {
                get
                {
                    return XmlTag.ViewSettingCarrierRule.Root;
                }
            }

            /// <summary>
            /// Writes the contents from this object to the <see cref="XmlWriter"/>.
            /// </summary>
            /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
            /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
            public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
            {
                xmlWriter.WriteOptionalElement(XmlTag.ViewSettingCarrierRule.CarrierCode, this.CarrierCode);
                // This is written as optional through a nullable cast, but ReadXml requires the
                // element. Since the cast value is never null, the element is always present.
                xmlWriter.WriteOptionalElement(XmlTag.ViewSettingCarrierRule.AllowLeveling, (bool?)this.AllowLeveling);
                // The timeframe element is versioned against 40. Depending on the target version,
                // it may be left out, and ReadXml then treats it as optional.
                xmlWriter.WriteOptionalElementVersionXml(
                    XmlTag.ViewSettingCarrierRule.DispatchCallTimeframe,
                    versionNumber,
                    40,
                    this.DispatchedCallTimeframe);
            }

            /// <summary>
            /// Reads the contents from the <see cref="XmlReader"/> and populates this instance with them.
            /// </summary>
            /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
            /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
            public override void ReadXml(XmlReader xmlReader, int versionNumber)
            {
                this.CarrierCode = xmlReader.ReadOptionalElement(XmlTag.ViewSettingCarrierRule.CarrierCode);
                this.AllowLeveling = xmlReader.ReadRequiredElementAsBoolean(XmlTag.ViewSettingCarrierRule.AllowLeveling);
                this.DispatchedCallTimeframe = xmlReader.ReadOptionalElementAsInt16(XmlTag.ViewSettingCarrierRule.DispatchCallTimeframe);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DispatchViewSetting"/> class.
        /// </summary>
        public DispatchViewSetting()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DispatchViewSetting"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DispatchViewSetting(ContactCenterSetting settings)
        {
            // The timestamp records when this snapshot was built from the settings, using local
            // time, not when the settings themselves last changed.
            this.LastModifiedDateTime = DateTime.Now;
            this.ValidateNotes = settings.RequireNotesWhenDispatchedWithoutScheduling;
            this.EarliestCallTime = settings.EarliestCallTime;
            this.LatestCallTime = settings.LatestCallTime;
            this.DefaultCallBackTime = settings.DefaultCallBackTime;
            this.EstimateAppointmentDuration = settings.EstimateAppointmentDuration;
            this.RepairAppointmentDuration = settings.RepairAppointmentDuration;

            // Carrier rules are added to any already in the list. With a new instance, the list
            // starts empty.
            this.CarrierRules.AddRange(settings.CarrierRules.Select(x => new ViewSettingCarrierRule(x)));
        }

        /// <summary>
        /// Gets or sets the last modified date time.
        /// </summary>
        public DateTime? LastModifiedDateTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the validate notes.
        /// </summary>
        public bool ValidateNotes
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the earliest call time.
        /// </summary>
        public short? EarliestCallTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the latest call time.
        /// </summary>
        public short? LatestCallTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the default call back time.
        /// </summary>
        public short DefaultCallBackTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the estimate appointment duration.
        /// </summary>
        public short EstimateAppointmentDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the repair appointment duration.
        /// </summary>
        public short RepairAppointmentDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the carrier rules.
        /// </summary>
        /// <value>The carrier rules.</value>
        public readonly List<ViewSettingCarrierRule> CarrierRules = new List<ViewSettingCarrierRule>();

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the <see cref="XmlReader"/>'s contents and populates this instance with them.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.LastModifiedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastModifiedDateTime);
            this.ValidateNotes = xmlReader.ReadRequiredElementAsBoolean(XmlTag.ValidateNotes);
            this.EarliestCallTime = xmlReader.ReadOptionalElementAsInt16(XmlTag.EarliestCallTime);
            this.LatestCallTime = xmlReader.ReadOptionalElementAsInt16(XmlTag.LatestCallTime);
            this.DefaultCallBackTime = xmlReader.ReadRequiredElementAsInt16(XmlTag.DefaultCallBackTime);
            this.EstimateAppointmentDuration = xmlReader.ReadRequiredElementAsInt16(XmlTag.EstimateAppointmentDuration);
            this.RepairAppointmentDuration = xmlReader.ReadRequiredElementAsInt16(XmlTag.RepairAppointmentDuration);
            // Unlike DispatchContact, the list is not cleared before reading, so reading into a
            // non-empty instance appends to it.
            CollectionXmlConverter.ReadFullVersionXml(
                xmlReader,
                versionNumber,
                this.CarrierRules,
                XmlTag.CarrierRules);
        }

        /// <summary>
        /// Writes the contents from this object to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.LastModifiedDateTime, this.LastModifiedDateTime);
            xmlWriter.WriteRequiredElement(XmlTag.ValidateNotes, this.ValidateNotes);
            xmlWriter.WriteOptionalElement(XmlTag.EarliestCallTime, this.EarliestCallTime);
            xmlWriter.WriteOptionalElement(XmlTag.LatestCallTime, this.LatestCallTime);
            xmlWriter.WriteRequiredElement(XmlTag.DefaultCallBackTime, this.DefaultCallBackTime);
            xmlWriter.WriteRequiredElement(XmlTag.EstimateAppointmentDuration, this.EstimateAppointmentDuration);
            xmlWriter.WriteRequiredElement(XmlTag.RepairAppointmentDuration, this.RepairAppointmentDuration);
            CollectionXmlConverter.WriteFullVersionXml(
                xmlWriter,
                versionNumber,
                this.CarrierRules,
                XmlTag.CarrierRules);
        }
    }
}
