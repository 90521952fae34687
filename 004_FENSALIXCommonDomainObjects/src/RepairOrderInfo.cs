/*
 * Identifies a repair order by facility, id, number, stage, estimate ids and ADP link fields,
 * holds its latest notes, and converts all of this to and from versioned XML. ReadXml reads
 * elements in the order WriteXml writes them, and it reads the notes only when the reader is
 * positioned on the latestNotes element. WriteXml copies the notes and, for older versions, strips
 * note categories from the copy through stacked filters keyed to versions 31, 33, 37 and 38. The
 * three static predicates are shared by all instances and hold no state.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	public class RepairOrderInfo : XmlVersionConvertableBase
	{
		private class XmlTag
		{
			public const string Root = "repairOrderInfo";
			public const string RepairFacilityID = "repairFacilityID";
			public const string ID = "id";
            public const string Number = "number";
			public const string Stage = "stage";
            public const string EstimateID = "estimateID";
			public const string RecommendedEstimateID = "recommendedEstimateID";
			public const string LatestNotes = "latestNotes";
			public const string IsAdpDmsLinked = "isAdpDmsLinked";
			public const string AdpDmsVehModel = "adpDmsVehModel";
        }
        public RepairOrderInfo() {}
        /// <summary>
        /// Assigns through the Number setter, so the length check also applies at construction.
        /// </summary>
        public RepairOrderInfo(int repairFacilityID, Int64 id, string number, CustomerVisitStage stage)
        {
            RepairFacilityID = repairFacilityID;
            ID = id;
            Number = number;
            Stage = stage;
        }
        public int RepairFacilityID { get; set; }
        public Int64 ID { get; set; }
        /// <summary>
        /// Backing field so that the setter can check a value before storing it.
        /// </summary>
        private string _number;
        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                // Checked on every assignment, including the one in ReadXml, with length bounds 1
                // and 20 passed to the asserter.
                Asserter.AssertIsValidString("Number", value, 1, 20, true);
                _number = value;
            }
        }
		public CustomerVisitStage Stage { get; set; }
		public Int64? EstimateID { get; set; }
		public Int64? RecommendedEstimateID { get; set; }
		/// <summary>
		/// Null and empty differ: null means no notes were read or set, and WriteXml then writes no
		/// notes element at all.
		/// </summary>
		public List<Note> LatestNotes { get; set; }
		public Boolean? IsAdpDmsLinked { get; set; }
		public string AdpDmsVehModel { get; set; }

        /// <summary>
        /// Matches survey, feedback and hot-sheet categories; applied when writing for versions
        /// below 33.
        /// </summary>
        private static Predicate<Note> removeReportingNotePredicate = delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.CSISurveyReceived || x.Type.CategoryType == NoteCategoryType.PostDeliveryFeedbackReceived || x.Type.CategoryType == NoteCategoryType.HotSheetAcknowledged || x.Type.CategoryType == NoteCategoryType.EmailCSISurveySent || x.Type.CategoryType == NoteCategoryType.TextCSISurveySent || x.Type.CategoryType == NoteCategoryType.EmailPostDeliverySurveySent || x.Type.CategoryType == NoteCategoryType.TextPostDeliverySurveySent; };
        /// <summary>
        /// Matches contact center notes; applied when writing for versions below 38.
        /// </summary>
        private static Predicate<Note> removeContactCenterNotePredicate = delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.ContactCenter; };
        /// <summary>
        /// Matches email and text status categories; applied when writing for versions below 37.
        /// </summary>
        private static Predicate<Note> removeV37NotesPredicate = delegate(Note x) { return x.Type.CategoryType == NoteCategoryType.EmailRepairDelayed || x.Type.CategoryType == NoteCategoryType.EmailRepairComplete || x.Type.CategoryType == NoteCategoryType.EmailStatusUpdate || x.Type.CategoryType == NoteCategoryType.EmailGeneral || x.Type.CategoryType == NoteCategoryType.TextRepairDelayed || x.Type.CategoryType == NoteCategoryType.TextRepairComplete || x.Type.CategoryType == NoteCategoryType.TextStatusUpdate || x.Type.CategoryType == NoteCategoryType.TextGeneral; };

		public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
			ID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
            Number = xmlReader.ReadOptionalElement(XmlTag.Number);
			// Stage is read as a numeric enum id, which matches the int cast in WriteXml.
			Stage = xmlReader.ReadRequiredElementAsEnumID<CustomerVisitStage>(XmlTag.Stage);
			EstimateID = xmlReader.ReadOptionalElementAsInt64(XmlTag.EstimateID);
			RecommendedEstimateID = xmlReader.ReadOptionalElementAsInt64(XmlTag.RecommendedEstimateID);
			IsAdpDmsLinked = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsAdpDmsLinked);
			AdpDmsVehModel = xmlReader.ReadOptionalElement(XmlTag.AdpDmsVehModel);

			// The notes element is optional. When the reader is on another element, LatestNotes
			// keeps its previous value, which is null on a new instance.
			if (xmlReader.Name == XmlTag.LatestNotes)
			{
				LatestNotes = new List<Note>();
				CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, LatestNotes, XmlTag.LatestNotes);
			}
		}

		public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
            xmlWriter.WriteOptionalElement(XmlTag.Number, Number);
			xmlWriter.WriteRequiredElement(XmlTag.Stage, (int) Stage); //int32 since its easier to switch the value in the db.
			xmlWriter.WriteOptionalElement(XmlTag.EstimateID, EstimateID);
            xmlWriter.WriteOptionalElement(XmlTag.RecommendedEstimateID, RecommendedEstimateID);
			// Both ADP fields go through the version-aware writer with 35 as the threshold.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.IsAdpDmsLinked, versionNumber, 35, IsAdpDmsLinked);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsVehModel, versionNumber, 35, AdpDmsVehModel);

            // The filters remove notes from a copy, so this object keeps all of its notes after
            // writing for an older version.
            if (LatestNotes != null)
            {
				var notesToWrite = new List<Note>(LatestNotes);
				//Remove Reporting Note categories where less than v31
				if(versionNumber < 31)
				{ 
					// Customer message, reply, call and automatic update categories are dropped
					// only below version 31.
					NoteCategoryType[] removalList =
						new NoteCategoryType[]
						{ 
							NoteCategoryType.WebCustomerMessage, 
							NoteCategoryType.WebReply,
							NoteCategoryType.CallSellRepair, 
							NoteCategoryType.CallUpdateStatus, 
							NoteCategoryType.CallRepairDelayed, 
							NoteCategoryType.CallRepairComplete, 
							NoteCategoryType.CallGeneral,
							NoteCategoryType.EmailAutomaticStatusUpdate, 
							NoteCategoryType.EmailReply,
							NoteCategoryType.EmailCustomerMessage,
							NoteCategoryType.TextAutomaticStatusUpdate, 
							NoteCategoryType.TextReply,
							NoteCategoryType.TextCustomerMessage
						};

					notesToWrite.RemoveAll(delegate(Note x) { return removalList.Contains(x.Type.CategoryType); });
				}

                // The filters stack. Writing version 30 applies all four, version 35 applies only
                // the 37 and 38 filters, version 37 applies only the contact center filter, and
                // version 38 or later writes every note.
                if (versionNumber < 33)
                {
                    notesToWrite.RemoveAll(removeReportingNotePredicate);
                }

				if (versionNumber < 37)
				{
					notesToWrite.RemoveAll(removeV37NotesPredicate);
				}

                if (versionNumber < 38)
                {
                    notesToWrite.RemoveAll(removeContactCenterNotePredicate);
                }

                // An empty copy is still passed to the writer; only a null LatestNotes skips this
                // call.
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, notesToWrite, XmlTag.LatestNotes);
            }

        }
    }
}
