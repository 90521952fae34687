/*
 * Holds one repairer's trial record and converts it to and from versioned XML. The record covers
 * type, status, an optional agreement, trial length and extension figures, an optional expiry
 * date, list and promotional prices and an optional info URL. ReadXml and WriteXml walk the same
 * thirteen elements in the same order, with both enums stored as their integer IDs. The ID serves
 * both as the IKeyable key and as the CompareTo order, and TrialReferenceDataCollection wraps
 * these records over int keys. Every record reports itself as active whatever is assigned.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using FENSALIX.Framework.Xml;
    using FENSALIX.Framework;

    public sealed class TrialReferenceData: XmlVersionConvertableBase, IKeyable<int>, IComparable<TrialReferenceData>, IActive
    {
        /// <summary>
        /// Element names shared by ReadXml and WriteXml; renaming one means XML written with the
        /// old name no longer matches what ReadXml looks for.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "trialReferenceData";
            public const string ID = "id";
            public const string RepairerID = "repairerID";
            public const string TrialType = "trialType";
            public const string TrialStatus = "trialStatus";
            public const string AgreementID = "agreementID";
            public const string TrialLengthDays = "trialLengthDays";
            public const string TrialExtensionDays = "trialExtensionDays";
            public const string TrialExtensionMax = "trialExtensionMax";
            public const string TrialExtensionCount = "trialExtensionCount";
            public const string ExpireDate = "expireDate";
            public const string ListPrice = "listPrice";
            public const string PromoPrice = "promoPrice";
            public const string InfoUrl = "infoUrl";
        }

        public TrialReferenceData()
        {
        }

        #region Properties
        public int ID { get; set; }

        public int RepairerID { get; set; }

        public TrialType TrialType { get; set; }

        public TrialStatus TrialStatus { get; set; }

        /// <summary>
        /// null value indicates no-agreement. 
        /// </summary>
        public Int16? AgreementID { get; set; }

        public int TrialLengthDays { get; set; }
        /// <summary>
        /// Stored and serialized exactly as given; nothing in this class compares
        /// TrialExtensionCount with TrialExtensionMax or checks any of these for negative values.
        /// </summary>
        public int TrialExtensionDays { get; set; }
        public int TrialExtensionMax { get; set; }

        public int TrialExtensionCount { get; set; }

        /// <summary>
        /// ExpireDate as reference end date for computing trial expired.
        /// null value indicates unlimited. 
        /// </summary>
        public DateTime? ExpireDate { get; set; }

        public decimal ListPrice { get; set; }

        public decimal PromoPrice { get; set; }

        public string InfoUrl { get; set; }
        #endregion

        #region IKeyable Members
        /// <summary>
        /// Returns the ID, so the key changes whenever ID is reassigned and two records with the
        /// same ID share a key.
        /// </summary>
        public int Key
        {
            get
            {
                return this.ID;
            }
        }
        #endregion

        #region XmlVersionConvertableBase Methods

        public override string XmlTagRoot
        {
            get
            {
                return TrialReferenceData.XmlTag.Root;
            }
        }


        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.ID);
            RepairerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.RepairerID);
            // Both enums are read by numeric ID and written as (int) casts in WriteXml, so the XML
            // holds numbers and renumbering an enum member changes what stored XML means.
            TrialType = XmlUtility.ReadRequiredElementAsEnumID<TrialType>(xmlReader, TrialReferenceData.XmlTag.TrialType);
            TrialStatus = XmlUtility.ReadRequiredElementAsEnumID<TrialStatus>(xmlReader, TrialReferenceData.XmlTag.TrialStatus);
            // The three optional reads fill nullable values: AgreementID null means no agreement,
            // ExpireDate null means unlimited, and InfoUrl may come back null.
            AgreementID = XmlUtility.ReadOptionalElementAsInt16(xmlReader, TrialReferenceData.XmlTag.AgreementID);
            TrialLengthDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.TrialLengthDays);
            TrialExtensionDays = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.TrialExtensionDays);
            TrialExtensionMax = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.TrialExtensionMax);
            TrialExtensionCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, TrialReferenceData.XmlTag.TrialExtensionCount);
            ExpireDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, TrialReferenceData.XmlTag.ExpireDate);
            ListPrice = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, TrialReferenceData.XmlTag.ListPrice);
            PromoPrice = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, TrialReferenceData.XmlTag.PromoPrice);
            InfoUrl = XmlUtility.ReadOptionalElement(xmlReader, TrialReferenceData.XmlTag.InfoUrl);
        }


        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.RepairerID, this.RepairerID);
            // The int cast matches ReadRequiredElementAsEnumID in ReadXml; writing the enum any
            // other way would break that read.
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialType, (int)this.TrialType);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialStatus, (int)this.TrialStatus);
            // AgreementID, ExpireDate and InfoUrl go through WriteOptionalElement to pair with the
            // optional reads, so their null values are allowed here.
            XmlUtility.WriteOptionalElement(xmlWriter, TrialReferenceData.XmlTag.AgreementID, this.AgreementID);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialLengthDays, this.TrialLengthDays);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialExtensionDays, this.TrialExtensionDays);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialExtensionMax, this.TrialExtensionMax);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.TrialExtensionCount, this.TrialExtensionCount);
            XmlUtility.WriteOptionalElement(xmlWriter, TrialReferenceData.XmlTag.ExpireDate, this.ExpireDate);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.ListPrice, this.ListPrice);
            XmlUtility.WriteRequiredElement(xmlWriter, TrialReferenceData.XmlTag.PromoPrice, this.PromoPrice);
            XmlUtility.WriteOptionalElement(xmlWriter, TrialReferenceData.XmlTag.InfoUrl, this.InfoUrl);
        }
        #endregion

        #region System.IComparable<TrialReferenceData> Members

        public int CompareTo(TrialReferenceData other)
        {
            // Orders by ID alone: a record with ID 3 compared with one with ID 7 gives a negative
            // result, and two records with equal IDs compare as equal regardless of their other
            // fields.
            return this.ID.CompareTo(other.ID);
        }

        #endregion

        public bool IsActive
        {
            get
            {
                // The getter always returns true and the setter discards its value, so assigning
                // false has no effect and every trial counts as active through IActive.
                return true;
            }
            set
            {
                // skip to set TRUE for all
            }
        }
    }

    [XmlSchemaVersion(1.0)]
    [XmlVersionSchemaVersion(16, 1.0)]
    public class TrialReferenceDataCollection : ReferenceDataEntryVersionDictWrapper<int, TrialReferenceData>
    {
        public TrialReferenceDataCollection()
        {
        }

        /// <summary>
        /// The records and their modification time are handed unchanged to the base wrapper.
        /// </summary>
        public TrialReferenceDataCollection(IEnumerable<TrialReferenceData> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }
    }
}
