/*
 * Holds one repair order with its child objects, works out the customer, insurance and charge
 * amounts from the items and insurance terms, and reads and writes the whole order as versioned
 * XML. ReadXml takes elements in one fixed sequence, so it only loads documents laid out in the
 * order WriteXml emits them. Optional elements are skipped when the reader is not on their tag.
 * WriteXml takes a target version and leaves out elements, and filters collection entries, that
 * are newer than that version, so the same object can be saved in an older layout. The three pay
 * amounts are computed on first read and cached in private nullable fields; InsurancePayAmount
 * reads CustomerPayAmount, which reads CustomerChargeTotalAmount. The PathwaysXml payload is held
 * either as a string or in a segmented stream, chosen by a static flag when the order is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;

using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A repair order is an XML object that is serialized to a db table field.
	/// </summary>
	public class RepairOrder : XmlVersionConvertableBase
	{
		#region
		/// <summary>
		/// Process-wide switch read by readPathwaysXml. When it is true and the reader supports
		/// value chunks, the PathwaysXml content is copied into PathwaysXmlStream instead of the
		/// string field. Because it is static, setting it changes how every RepairOrder read
		/// afterwards stores that payload.
		/// </summary>
		public static bool UseStreamForPathwaysXmlBackingStore;
		#endregion

		#region Fields

		/// <summary>
		/// Backing fields for the validated string properties. Each setter passes the value through
		/// StringUtility.GetTrimmedString and then a length check before storing it here.
		/// </summary>
		private string _repairOrderNumber;
		private string _hatNumber;
		private string _insuranceAgent;
		/// <summary>
		/// Caches for the computed amounts; null means not computed yet. Once a getter fills one,
		/// later reads return the stored value even if Items, Insurance or EstimateGrossTotalAmount
		/// change afterwards.
		/// </summary>
		private decimal? _customerChargeTotalAmount;
		private decimal? _insurancePayAmount;
		private decimal? _customerPayAmount;

		#endregion

		#region Constructors

		/// <summary>
		/// Starts with an empty tracking GUID and Opportunity as the initial stage. ReadXml
		/// overwrites both from the document: the tracking ID is a required element, and the
		/// initial stage falls back to Stage.
		/// </summary>
		public RepairOrder()
		{
			OfflineTrackingID = Guid.Empty;
			InitialStage = CustomerVisitStage.Opportunity;
		}
		
		#endregion

		#region Children

		/// <summary>
		/// Children are created with the order and kept in readonly fields, so the references never
		/// change. ReadXml and WriteXml work on these same instances rather than replacing them.
		/// </summary>
		public readonly Insurance Insurance = new Insurance();
		public readonly Vehicle Vehicle = new Vehicle();
		public readonly RepairOrderRental Rental = new RepairOrderRental();
		public readonly RepairOrderMarketingInformation MarketingInformation = new RepairOrderMarketingInformation();
		public readonly List<Contact> Contacts = new List<Contact>();
		public readonly RepairOrderItems Items = new RepairOrderItems();
		public readonly List<CustomerVisitRepairPhase> RepairPhases = new List<CustomerVisitRepairPhase>();
		public readonly WorkerTasks WorkerTasks = new WorkerTasks();
		public readonly List<AttachmentHeader> Attachments = new List<AttachmentHeader>();
		/// <summary>
		/// Serialized only from version 15 on (see ShouldUseDeleteAttachmentsList). ReadXml fills
		/// it only when its element is present in the document.
		/// </summary>
		public readonly List<AttachmentHeader> AttachmentsToDelete = new List<AttachmentHeader>();
		/// <summary>
		/// Serialized as a list whose entries use the "item" child tag.
		/// </summary>
		public readonly List<int> ReviewedExceptionHashes = new List<int>();
		public readonly PurchaseOrders PurchaseOrders = new PurchaseOrders();
		public readonly Invoices Invoices = new Invoices();
		public readonly CreditMemos CreditMemos = new CreditMemos();
		public readonly List<Receipt> Receipts = new List<Receipt>();
		public readonly LaborAssignments LaborAssignments = new LaborAssignments();
		public readonly List<Note> Notes = new List<Note>();

		// This is all read-only information, so it would be bad if someone added 
		//  an item to this list.  Thus it will not be serialized.
		/// <summary>
		/// The history of events that have occurred for this repair order
		/// </summary>
		public readonly List<HistoryWorkFileEvent> History = new List<HistoryWorkFileEvent>();

		/// <summary>
		/// A synopsis of the contents of this work file used for estimate comparison
		/// </summary>
		public readonly List<RepairOrderMaterialSummary> MaterialSummaries = new List<RepairOrderMaterialSummary>();

		/// <summary>
		/// The linked repair orders to this customer visit.
		/// </summary>
		public readonly List<RepairOrderLinkDetail> LinkedRepairOrders = new List<RepairOrderLinkDetail>();

		#endregion

		#region Properties

		/// <summary>
		/// These identifiers go through the optional-element helpers, so null is a valid value for
		/// them on both read and write.
		/// </summary>
		public long? ID { get; set; }
		public long? CustomerVisitID { get; set; }
		/// <summary>
		/// Required in the XML: ReadXml reads it with a required-element call, and WriteXml always
		/// writes it.
		/// </summary>
		public Guid OfflineTrackingID { get; set; }
		public int RepairFacilityID { get; set; }
		public RepairFacility RepairFacility { get; set; }
		public FileStatus Status { get; set; }
		/// <summary>
		/// Stage and Status are required elements. InitialStage is written through the versioned
		/// helper starting at version 4, and on read it takes the value of Stage when it is absent.
		/// </summary>
		public CustomerVisitStage Stage { get; set; }
		public CustomerVisitStage InitialStage { get; set; }
		public RepairOrderPriority Priority { get; set; }
		public RepairOrderCancelReason CancelReason { get; set; }
		public DateTime CreatedDateTime { get; set; }
		public DateTime? ClosedDate { get; set; }
		
		/// <summary>
		/// ReadXml assigns through this setter, so the trim and the 0 to 20 length check also apply
		/// to values loaded from XML.
		/// </summary>
		public string RepairOrderNumber
		{
			get
			{
				return _repairOrderNumber;
			}
			set
			{
				string val = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("RepairOrderNumber", val, 0, 20, true);
				_repairOrderNumber = val;
			}
		}
		
		/// <summary>
		/// Required boolean in the XML.
		/// </summary>
		public bool IsRepairOrderNumberGenerated { get; set; }

		/// <summary>
		/// Optional lock information, created by UserStampSerializationFactory on read and written
		/// only when set.
		/// </summary>
		public UserStampBase WorkFileLockStamp { get; set; }

		
		/// <summary>
		/// Same pattern as RepairOrderNumber, with a 0 to 70 length range.
		/// </summary>
		public string InsuranceAgent
		{
			get
			{
				return _insuranceAgent;
			}
			set
			{
				string val = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("InsuranceAgent", val, 0, 70, true);
				_insuranceAgent = val;
			}
		}
		//in xml file eg(327.48) no %symbol
		public decimal? EstimateGrossTotalAmount { get; set; }

		/// <summary>
		/// Sums SaleAmount over the items whose type is Charge, casting each to RepairOrderCharge.
		/// Items of any other type are ignored. The sum is rounded once at the end. Example:
		/// charges of 100.125 and an OTBE charge of 50 with ReplacementCostOption true give
		/// 100.125, which is stored and returned as 100.13.
		/// </summary>
		public decimal CustomerChargeTotalAmount
		{
			get
			{
				if (_customerChargeTotalAmount == null)
				{
					decimal calculatedValue = 0M;
					foreach (RepairOrderItemBase item in this.Items)
					{
						if (item.RepairOrderItemType == RepairOrderItemType.Charge)
						{
							RepairOrderCharge charge = (RepairOrderCharge)item;
							// An OTBE charge is dropped only when ReplacementCostOption is exactly
							// true; for any other value the charge counts toward the total.
							if (charge.ChargeType == ChargeType.OTBE && this.Insurance.ReplacementCostOption == true)
							{
								continue;
							}
							calculatedValue += charge.SaleAmount;
						}
					}
					// Rounding is away from zero at two decimals, so 2.345 becomes 2.35 and -2.345
					// becomes -2.35.
					_customerChargeTotalAmount = Decimal.Round(calculatedValue, 2, MidpointRounding.AwayFromZero);
				}
				// The field was assigned just above on a first read, so the ?? 0 fallback never
				// changes the result.
				return _customerChargeTotalAmount ?? 0;
			}
		}

		/// <summary>
		/// The branches are checked in a fixed order: the insurance-pay path is taken before the
		/// internal or warranty check. An order with insurance pay and an internal payer therefore
		/// still goes through the deductible formula.
		/// </summary>
		public decimal CustomerPayAmount
		{
			get
			{
				if (_customerPayAmount == null)
				{
					decimal calculatedValue;
					if (this.Insurance.IsInsurancePay)
					{
						if (this.Insurance.DeductibleType == InsuranceDeductibleType.Percent)
						{
							if (this.Insurance.DeductiblePercent != null)
							{
								// The percent is multiplied directly into the gross amount.
								// Example: DeductiblePercent 0.10, gross 1000, credit 20, no
								// prepaid, charges 50 gives 100 - 20 + 0 + 50 = 130. Math.Min caps
								// the result at the gross only from above; there is no lower bound
								// here.
								calculatedValue = Math.Min(this.Insurance.DeductiblePercent.Value * (this.EstimateGrossTotalAmount ?? 0) - (this.Insurance.DeductibleCreditAmount ?? 0) + (this.Insurance.InsurerPrepaidAmount ?? 0) + this.CustomerChargeTotalAmount, this.EstimateGrossTotalAmount ?? 0);
							}
							else
							{
								// A percent-type deductible with no percent set contributes
								// nothing, so the customer pays 0 on this path.
								calculatedValue = 0M;
							}
						}
						else
						{
							// Fixed deductible path. Example: DeductibleAmountAfterCredit 500, no
							// prepaid, charges 50, gross 400 gives 550, which the cap reduces to
							// 400.
							calculatedValue = Math.Min(this.Insurance.DeductibleAmountAfterCredit + (this.Insurance.InsurerPrepaidAmount ?? 0) + this.CustomerChargeTotalAmount, this.EstimateGrossTotalAmount ?? 0);
						}
					}
					else if (this.IsInternalOrWarranty == true)
					{
						calculatedValue = 0M;
					}
					else
					{
						// With no insurance pay and no internal or warranty payer, the customer
						// carries the whole estimate gross, or 0 when the gross is unset.
						calculatedValue = this.EstimateGrossTotalAmount ?? 0;
					}
					_customerPayAmount = calculatedValue;
				}
				return _customerPayAmount ?? 0;
			}
		}

		/// <summary>
		/// Reading this property also fills the CustomerPayAmount and CustomerChargeTotalAmount
		/// caches, because it calls the CustomerPayAmount getter.
		/// </summary>
		public decimal InsurancePayAmount
		{
			get
			{
				if (_insurancePayAmount == null)
				{
					// Only insurance-pay orders start from the gross. All others start from 0, and
					// after the floor below their result is always 0.
					decimal calculatedValue = this.Insurance.IsInsurancePay ? this.EstimateGrossTotalAmount ?? 0 : 0M;
					// The floor keeps the insurer share non-negative. Example: gross 1000 and
					// customer pay 130 give 870; a customer pay of 1200 would give 0.
					calculatedValue = Math.Max(0M, calculatedValue - this.CustomerPayAmount);
					_insurancePayAmount = calculatedValue;
				}
				return _insurancePayAmount ?? 0;
			}
		}

		/// <summary>
		/// These estimate amounts are stored as read from XML and are not derived from the computed
		/// pay properties above.
		/// </summary>
		public decimal? EstimateCustomerPayAmount { get; set; }
		public decimal? EstimateInsurancePayAmount { get; set; }
		
		/// <summary>
		/// EstimateTotalTaxAmount is written only from version 19 on; the other estimate fields
		/// here have no version gate.
		/// </summary>
		public decimal? EstimateTotalLaborHours { get; set; }
		
		public string EstimateSourceVendorCode { get; set; }
		
		public decimal? EstimateTotalTaxAmount { get; set; }
		
		/// <summary>
		/// Optional; ReadXml creates it only when the reader is on the WorkerSimple root tag, and
		/// WriteXml skips it when null.
		/// </summary>
		public WorkerSimple ServiceWriter { get; set; }

		/// <summary>
		/// The getter of this property can add a contact. Reading it when no vehicle owner contact
		/// exists appends a new one to Contacts. Setting null clears the owner type rather than
		/// storing Insured.
		/// </summary>
		public bool? IsCustomerClaimant
		{
			get
			{
				// The comparison yields false, never null, whenever the owner type is unset or
				// Insured.
				return vehicleOwnerContact.VehicleOwnerType == FENSALIX.Common.DomainObjects.ContactVehicleOwnerType.Claimant;
			}
			set
			{
				vehicleOwnerContact.VehicleOwnerType = (value.HasValue) ?
					(value.Value ? FENSALIX.Common.DomainObjects.ContactVehicleOwnerType.Claimant : FENSALIX.Common.DomainObjects.ContactVehicleOwnerType.Insured) : default(ContactVehicleOwnerType?);
			}
		}

		/// <summary>
		/// IsTotalLoss is a required element. IsTotalLossOnAssignment is optional and written only
		/// from version 3 on.
		/// </summary>
		public bool IsTotalLoss { get; set; }
		
		public bool? IsTotalLossOnAssignment { get; set; }

		/// <summary>
		/// Required integer in the XML. IsLinked treats any count above zero as linked.
		/// </summary>
		public int LinkedCount { get; set; }
		
		public long? CurrentEstimateID { get; set; }

		/// <summary>
		/// Current estimate version being worked on.
		/// </summary>
		public string CurrentEstimateVersion { get; set; }

		
		/// <summary>
		/// Builds one entry for each distinct EstimateLineIndicator across all items. The array is
		/// rebuilt on every read. A null indicator, if any item has one, appears once like any
		/// other value.
		/// </summary>
		public string[] EstimateVersions
		{
			get
			{
				return
					(from item in Items
					 select item.EstimateLineIndicator).Distinct().ToArray();
			}
		}

		/// <summary>
		/// Recommended estimate ID
		/// </summary>
		public long? RecommendedEstimateID { get; set; }

		public bool? PartPriceChangeExists { get; set; }

		/// <summary>
		/// Same pattern as RepairOrderNumber, with a 0 to 16 length range.
		/// </summary>
		public string HatNumber
		{
			get
			{
				return _hatNumber;
			}
			set
			{
				string val = StringUtility.GetTrimmedString(value);
				Asserter.AssertIsValidString("HatNumber", val, 0, 16, true);
				_hatNumber = val;
			}
		}
		
		public DateTime? ScheduledInDateTime { get; set; }
		
		public DateTime? ScheduledOutDateTime { get; set; }
		
		public string RepairPlanComments { get; set; }

		private string _pathwaysXml;
		/// <summary>
		/// Plain holder with no validation. The payload may instead live in PathwaysXmlStream, so
		/// callers should use IsPathwaysXmlPresent rather than testing this string.
		/// </summary>
		public string PathwaysXml
		{
			get
			{
				return _pathwaysXml;
			}
			set
			{
				_pathwaysXml = value;
			}
		}
		/// <summary>
		/// Set by readPathwaysXml on the stream path. WriteXml reads it from position 0 and leaves
		/// it rewound to 0.
		/// </summary>
		public SegmentedMemoryStream PathwaysXmlStream { get; set; }
		
		public bool IsAssignmentUpdated { get; set; }
		
		public bool IsAssignmentCancelled { get; set; }
		
		/// <summary>
		/// When a stream is set, only its length counts. An empty stream with a non-empty string
		/// therefore reports false.
		/// </summary>
		public bool IsPathwaysXmlPresent
		{
			get
			{
				// if the stream is not null use it to determine if present otherwise user the _pathwaysXml string
				if (null != this.PathwaysXmlStream)
				{
					return (this.PathwaysXmlStream.Length > 0);
				}
				else
				{
					return !String.IsNullOrEmpty(this._pathwaysXml);
				}
			}
		}
		
		public string CarrierName { get { return this.Insurance.CarrierName; } }
		
		public bool IsLinked { get { return 0 < this.LinkedCount; } }
		
		/// <summary>
		/// AutoClosed counts as closed here, so it also satisfies the closed check in IsCancelled.
		/// </summary>
		public bool IsClosed { get { return (FileStatus.Closed == this.Status || FileStatus.AutoClosed == this.Status); } }
		
		/// <summary>
		/// Both conditions are needed: an open order with a cancel reason is not cancelled, and
		/// neither is a closed order without one.
		/// </summary>
		public bool IsCancelled { get { return (this.IsClosed && this.CancelReason != null); } }
		
		/// <summary>
		/// Example: "S01" is a supplement, while "E01", null or an empty version is not.
		/// </summary>
		public bool IsSupplement
		{
			get
			{
				return (!string.IsNullOrEmpty(this.CurrentEstimateVersion) && this.CurrentEstimateVersion.StartsWith("S"));
			}
		}

		/// <summary>
		/// Written as a negated conjunction. It is true as soon as any of the four worker tasks has
		/// a FinalDueDateTime or at least one repair phase exists, and false only when all five are
		/// absent.
		/// </summary>
		public bool RepairPlanExists
		{
			get
			{
				return !((!this.WorkerTasks.GetVehicleInWorkerTask().FinalDueDateTime.HasValue) && (!this.WorkerTasks.GetRepairStartedWorkerTask().FinalDueDateTime.HasValue) && (!this.WorkerTasks.GetRepairCompletedWorkerTask().FinalDueDateTime.HasValue) && (!this.WorkerTasks.GetVehicleOutWorkerTask().FinalDueDateTime.HasValue) && (0 >= this.RepairPhases.Count));
			}
		}

		/// <summary>
		/// A null payer is checked first and counts as neither internal nor warranty.
		/// </summary>
		public bool IsInternalOrWarranty
		{
			get
			{
				return Insurance.Payer != null &&
					(Insurance.Payer == RepairOrderPayerType.Internal ||
					Insurance.Payer == RepairOrderPayerType.Warranty);
			}
		}

		/// <summary>
		/// Written only from version 15 on.
		/// </summary>
		public string FolderID 
		{ 
			get;
			set;
		}

		#region Central Review related properties

		/// <summary>
		/// This field and the review dates, advisor score and IsEstimateLocked are all written only
		/// from version 22 on.
		/// </summary>
		public CentralReviewStatus? CentralReviewStatus { get; set; }

		public short? AdvisorScore { get; set; }

		public DateTime? SentForReviewDateTime { get; set; }

		public DateTime? ReviewedDateTime { get; set; }

		#endregion Central Review related properties

		
		/// <summary>
		/// Written only from version 23 on.
		/// </summary>
		public string FirstEstimateNotCommunicated { get; set; }

		
		/// <summary>
		/// Written only from version 24 on, and only outside lean mode. ReadXml reads it only when
		/// present, so it stays false for older documents.
		/// </summary>
		public bool LinesExist { get; set; }

		
		/// <summary>
		/// Written from version 26 on. When the element is absent, ReadXml sets false.
		/// </summary>
		public bool IsOpenShop { get; set; }
		
		/// <summary>
		/// Written only from version 28 on.
		/// </summary>
		public string AdpDmsVehicleID { get; set; }

		
		/// <summary>
		/// CallPlanID and UpsertTimestamp are written only from version 31 on.
		/// </summary>
		public int? CallPlanID { get; set; }
		
		/// <summary>
		/// When the element is absent, ReadXml sets 0. WriteXml casts the value to ulong? to go
		/// through the optional versioned helper.
		/// </summary>
		public ulong UpsertTimestamp { get; set; }

		/// <summary>
		/// A public field that is null until ReadXml finds its element or a caller assigns a list.
		/// WriteXml skips it entirely when null and otherwise writes it from version 35 on.
		/// </summary>
		public List<DealerManagementROLink> DealerManagementROLinks;
		public string AdpDmsVehModelXml { get; set; }
		
		/// <summary>
		/// Written only from version 42 on; InsuranceReviewStatus follows from version 46 on.
		/// </summary>
		public long? ChangeReviewPathwaysXmlID { get; set; }

		
		public InsuranceReviewStatusType? InsuranceReviewStatus { get; set; }
		
		/// <summary>
		/// When true, WriteXml writes empty placeholder collections for notes, purchase orders,
		/// invoices, credit memos, receipts, labor assignments, history, material summaries and
		/// linked orders.
		/// </summary>
		public bool IsLeanSerialization { get; set; }

		public bool ShouldDeleteReceiptAttachments
		{
			get
			{
				// Version 14 is also where WriteXml stops dropping attachments that carry a
				// CustomerPaymentID.
				return (CurrentXmlVersion >= 14);
			}
		}

		public bool ShouldUseDeleteAttachmentsList
		{
			get
			{
				// Version 15 is also the first version in which WriteXml emits
				// AttachmentsToDelete.
				return (CurrentXmlVersion >= 15);
			}
		}

		#region EWS related properties
		public bool? IsEstimateLocked { get; set; }

		/// <summary>
		/// Neither ReadXml nor WriteXml handles AuthorizedToPay.
		/// </summary>
		public string AuthorizedToPay { get; set; }

		#endregion EWS related properties

		/// <summary>
		/// Returns the first contact of type VehicleOwner. If there is none, it creates one and
		/// appends it to Contacts, so later calls find that same contact instead of adding another.
		/// </summary>
		private Contact vehicleOwnerContact
		{
			get
			{
				Contact ownerContact = this.Contacts.Find(x => x.Type == ContactType.VehicleOwner);
				if (null != ownerContact)
				{
					return ownerContact;
				}
				ownerContact = new Contact() { Type = ContactType.VehicleOwner };
				this.Contacts.Add(ownerContact);
				return ownerContact;
			}
		}
		#endregion

		#region Static

		/// <summary>
		/// Static copy of the root tag, so code can compare it with a reader's current Name before
		/// creating an instance, as ReadXml does for its own children.
		/// </summary>
		public static string XmlRootTag
		{
			get
			{
				return XmlTag.Root;
			}
		}

		#endregion

		#region XML Serialization

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads child elements strictly in write order. Each optional child object is detected by
		/// comparing xmlReader.Name with its root tag before it is created. Fields added in later
		/// versions are read as optional or with defaults, so documents from older versions still
		/// load. The version number is passed on to the children that take one.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);

			this.CustomerVisitID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerVisitID);

			this.OfflineTrackingID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.OfflineTrackingID);

			this.PartPriceChangeExists = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.PartPriceChangeExists);

			this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
			// RepairFacility and Priority are present only when WriteXml had a non-null value to
			// write, so a missing tag leaves them unset.
			if (RepairFacility.XmlRootTag == xmlReader.Name)
			{
				this.RepairFacility = new RepairFacility();
				this.RepairFacility.ReadFullXml(xmlReader);
			}
			if (RepairOrderPriority.XmlRootTag == xmlReader.Name)
			{
				this.Priority = new RepairOrderPriority();
				this.Priority.ReadFullXml(xmlReader);
			}
			// Both are stored as enum names and are required in every version.
			this.Status = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.Status);
			this.Stage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.Stage);
			// initialStage was introduced in version number 4, initialStage is related to stage
			// when the stage is null so is the initialStage when it is null assume
			// the initialStage was what the stage was
			CustomerVisitStage? initialStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.InitialStage);
			this.InitialStage = initialStage ?? this.Stage;
			
			this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
			
			this.ClosedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDate);
			
			// Assigned through the property setter, so the trim and the length check run on the
			// stored value.
			this.RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
			
			this.IsRepairOrderNumberGenerated = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRepairOrderNumberGenerated);

			// The factory decides whether a lock stamp element is present at this position; the
			// result may be null.
			this.WorkFileLockStamp = UserStampSerializationFactory.CreateOptional(xmlReader);

			this.InsuranceAgent = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceAgent);
			
			this.EstimateGrossTotalAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossTotalAmount);
			
			this.EstimateCustomerPayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateCustomerPayAmount);
			
			this.EstimateInsurancePayAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateInsurancePayAmount);
			
			this.EstimateTotalLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateTotalLaborHours);
			
			this.EstimateSourceVendorCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSourceVendorCode);
			
			this.EstimateTotalTaxAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateTotalTaxAmount);
			
			// Matches WriteXml, which writes the service writer only when it is non-null.
			if (WorkerSimple.XmlRootTag == xmlReader.Name)
			{
				this.ServiceWriter = new WorkerSimple();
				this.ServiceWriter.ReadFullXml(xmlReader, versionNumber);
			}
			
			this.IsTotalLoss = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTotalLoss);
			
			this.IsTotalLossOnAssignment = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsTotalLossOnAssignment);
			
			this.HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
			
			this.LinkedCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LinkedCount);
			
			this.CurrentEstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CurrentEstimateID);

			this.CurrentEstimateVersion = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CurrentEstimateVersion);

			this.RecommendedEstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RecommendedEstimateID);
			
			this.ScheduledInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ScheduledInDateTime);
			
			this.ScheduledOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ScheduledOutDateTime);
			
			this.RepairPlanComments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairPlanComments);

			this.FolderID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FolderID);

			// Only entered when the reader is on the PathwaysXml element; otherwise both the
			// string and the stream keep their current values.
			if (xmlReader.Name == XmlTag.PathwaysXml)
			{
				this.readPathwaysXml(xmlReader);
			}

			// These flags are written only from version 3 on, so older documents load them as
			// false.
			this.IsAssignmentUpdated =
				XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAssignmentUpdated) ?? false;

			this.IsAssignmentCancelled =
				XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAssignmentCancelled) ?? false;

			// Insurance, Vehicle, Rental and MarketingInformation are read unconditionally because
			// WriteXml always writes them, in this same order.
			this.Insurance.ReadFullXml(xmlReader, versionNumber);

			this.Vehicle.ReadFullXml(xmlReader, versionNumber);

			this.Rental.ReadFullXml(xmlReader);

			this.MarketingInformation.ReadFullXml(xmlReader);

			// The cancel reason is written only when set, so its absence leaves CancelReason null
			// and IsCancelled false.
			if (RepairOrderCancelReason.XmlRootTag == xmlReader.Name)
			{
				this.CancelReason = (RepairOrderCancelReason)(new RepairOrderCancelReason()).ReadFullXml(xmlReader);
			}


			// The collections below follow the same order as WriteXml's default branch. Reordering
			// either side would misalign the reader.
			this.Items.ReadFullXml(xmlReader, versionNumber);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.Contact>(xmlReader, this.Contacts, XmlTag.Contacts);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.Note>(xmlReader, versionNumber, this.Notes, XmlTag.Notes);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.AttachmentHeader>(xmlReader, versionNumber, this.Attachments, XmlTag.Attachments);
			
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.PurchaseOrder>(xmlReader, this.PurchaseOrders, XmlTag.PurchaseOrders);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.Invoice>(xmlReader, versionNumber, this.Invoices, XmlTag.Invoices);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.CreditMemo>(xmlReader, versionNumber, this.CreditMemos, XmlTag.CreditMemos);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.Receipt>(xmlReader, versionNumber, this.Receipts, XmlTag.Receipts);

			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.LaborAssignment>(xmlReader, versionNumber, this.LaborAssignments, XmlTag.LaborAssignments);

			// History is loaded here; on write it is emitted from the live list, or as an empty
			// list in lean mode.
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<HistoryWorkFileEvent>(xmlReader, History, XmlTag.History);
			
			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.WorkerTask>(xmlReader, versionNumber, this.WorkerTasks, XmlTag.WorkerTasks);
			
			FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.CustomerVisitRepairPhase>(xmlReader, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

			// The integer list uses the "item" tag for each entry, matching the overload WriteXml
			// calls.
			FENSALIX.Framework.CollectionXmlConverter.ReadFullXml(xmlReader, this.ReviewedExceptionHashes, XmlTag.ReviewedExceptionHashes, XmlTag.ListItem);

			// materialSummary is not from V2 version but only from V1 version
			if (xmlReader.Name == XmlTag.MaterialSummaries)
			{
				Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.RepairOrderMaterialSummary>(
					xmlReader,
					this.MaterialSummaries,
					XmlTag.MaterialSummaries);
			}

			// linkedRepairOrders is not from V2 version but only from V1 version
			if (xmlReader.Name == XmlTag.LinkedRepairOrders)
			{
				Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.RepairOrderLinkDetail>(
					xmlReader,
					this.LinkedRepairOrders,
					XmlTag.LinkedRepairOrders);
			}

			//LinesExist
			if (xmlReader.Name == XmlTag.LinesExist)
			{
				LinesExist = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.LinesExist);
			}

			// Written only from version 15 on, outside lean mode, so older documents leave this
			// list empty.
			if (xmlReader.Name == XmlTag.AttachmentsToDelete)
			{
				FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<FENSALIX.Common.DomainObjects.AttachmentHeader>(xmlReader, versionNumber, this.AttachmentsToDelete, XmlTag.AttachmentsToDelete);
			}

			// The remaining scalar fields are all optional, so documents written for versions
			// before their gates load with null or default values.
			this.CentralReviewStatus = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewStatus>(xmlReader, XmlTag.CentralReviewStatus);

			this.AdvisorScore = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.AdvisorScore);

			this.SentForReviewDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.SentForReviewDateTime);
			
			this.ReviewedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReviewedDateTime);
			
			this.IsEstimateLocked = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateLocked);

			this.FirstEstimateNotCommunicated = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstEstimateNotCommunicated);

			// A missing element becomes false.
			this.IsOpenShop = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsOpenShop) ?? false;
			
			this.AdpDmsVehicleID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdpDmsVehicleID);
			
			this.CallPlanID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CallPlanID);
			
			// A missing element becomes 0.
			this.UpsertTimestamp = XmlUtility.ReadOptionalElementAsUInt64(xmlReader, XmlTag.UpsertTimestamp) ?? 0;

			if (xmlReader.Name == XmlTag.DealerManagementROLinks)
			{
				// The list is created only here, so a document without this element leaves
				// DealerManagementROLinks as it was: null on a fresh object.
				DealerManagementROLinks = new List<DealerManagementROLink>();
				Framework.CollectionXmlConverter.ReadFullVersionXml<DealerManagementROLink>(
					xmlReader,
					versionNumber,
					this.DealerManagementROLinks,
					XmlTag.DealerManagementROLinks);
			}

			this.AdpDmsVehModelXml = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdpDmsVehModelXml);

			this.ChangeReviewPathwaysXmlID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ChangeReviewPathwaysXmlID);

			this.InsuranceReviewStatus = XmlUtility.ReadOptionalElementAsEnumName<InsuranceReviewStatusType>(xmlReader, XmlTag.InsuranceReviewStatus);
		}

		/// <summary>
		/// Chooses between two storage paths for the PathwaysXml text. The string path reads the
		/// whole element at once. The stream path copies the element's text value in 8192-character
		/// chunks into a SegmentedMemoryStream through an XmlWriter set to UTF-8 with no
		/// declaration. Either way the reader ends up past the PathwaysXml element, ready for the
		/// flags that follow.
		/// </summary>
		private void readPathwaysXml(XmlReader xmlReader)
		{
			// Clearing the string first means that on the stream path PathwaysXml is null, so
			// WriteXml and IsPathwaysXmlPresent fall back to the stream.
			this._pathwaysXml = null;
			if (!RepairOrder.UseStreamForPathwaysXmlBackingStore//Test flag that can be set in the calling application.
				|| !xmlReader.CanReadValueChunk)// Old legacy code that does it the bad way.
			{
				this._pathwaysXml = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PathwaysXml);
			}
			else//new and fancy
			{
				if (xmlReader.CanReadValueChunk)
				{
					this.PathwaysXmlStream = new SegmentedMemoryStream(8192);//can be as big as you want because it re-segments itself as needed
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.Encoding = System.Text.Encoding.UTF8;
					settings.OmitXmlDeclaration = true;
					// WriteRaw copies the characters as given without escaping. The stream
					// therefore holds the decoded text value, so a reader value of <a> is stored
					// as <a>.
					XmlWriter pathwaysXmlWriter = System.Xml.XmlWriter.Create(this.PathwaysXmlStream, settings);
					// Moves from the PathwaysXml start tag onto its text node, which
					// ReadValueChunk then reads.
					xmlReader.Read();//move to first text node
					int charsRead = 0;
					char[] buffer = new char[8192];
					// ReadValueChunk returns the number of characters copied and returns 0 once
					// the text node is exhausted, which ends the loop.
					while (0 < (charsRead = xmlReader.ReadValueChunk(buffer, 0, buffer.Length)))
					{
						pathwaysXmlWriter.WriteRaw(buffer, 0, charsRead);
					}
					// Flushing pushes the writer's buffered output into the stream before it is
					// rewound. Position 0 lets consumers read from the start.
					pathwaysXmlWriter.Flush();
					this.PathwaysXmlStream.Position = 0;
					// The first Read leaves the text node for the end tag, and the second moves
					// past the end tag to the next element, where ReadXml expects
					// isAssignmentUpdated.
					xmlReader.Read();//move back up to PathwaysXml Node.
					xmlReader.Read();//move to the next node
				}
			}//end if we should use the PathwaysXmlStream or not............
		}

		/// <summary>
		/// Emits elements in the same order ReadXml consumes them. The *VersionXml helpers take the
		/// version in which an element first appeared, and each existing comment below names that
		/// version. Lean mode and versions below 12 use their own collection layouts.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitID, this.CustomerVisitID);

			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OfflineTrackingID, this.OfflineTrackingID, true);

			// partPriceChangeExists was introduced in version number 2, partPriceChangeExists
			// being null is different than it being false.  When it is null it gets
			// the PartPrice check pushed down by a date this check happens everything
			// partPriceChangeExists is false and the partPriceChangeDate is null
			// after the check is done if the partPriceChangeExists is true the check 
			// does not happen.  After the check occurs and the partPriceChangeExists is 
			// false then the partPriceChangeDate must be set for the next day.  If the 
			// partPriceChangeExists flag was false for both then when a new version of 
			// the product comes out it would look at the date and do the check again being
			// annoying to some users.  To solve that issue about the new version create
			// the partPriceChangeExists flag for new version numbers (after version >= 2)
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PartPriceChangeExists, versionNumber, 2, this.PartPriceChangeExists);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);

			// because there was no xml element checking version the version 
			// number 18 is being used here for the version check.
			if (null != this.RepairFacility)
			{
				// A facility numbering seed written for versions before 18 is written as 0, and the
				// shared RepairFacility object gets its own seed back after the write.
				var numberingInitialSeed = this.RepairFacility.RepairOrderNumberingInitialSeed;
				if (versionNumber < 18)
				{
					if (this.RepairFacility.RepairOrderNumberingInitialSeed != null)
					{
						this.RepairFacility.RepairOrderNumberingInitialSeed = 0;
					}
				}
				this.RepairFacility.WriteFullXml(xmlWriter, versionNumber);
				this.RepairFacility.RepairOrderNumberingInitialSeed = numberingInitialSeed;
			}
			// Written only when set, matching ReadXml's root-tag check.
			if (null != this.Priority)
			{
				this.Priority.WriteFullXml(xmlWriter);
			}

			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, this.Status);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Stage, this.Stage);
			// initialStage was introduced in version number 4, initialStage is related to stage
			// when the stage is null so is the initialStage.  When the stage is not null and
			// the initialStage is null then assume the initialStage was what the stage was
			// it is a the first time it was saved.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.InitialStage, versionNumber, 4, this.InitialStage);

			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
			
			// ClosedDate is the only date here written with
			// XmlDateTimeSerializationMode.Unspecified.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDate, this.ClosedDate, XmlDateTimeSerializationMode.Unspecified);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairOrderNumberGenerated, this.IsRepairOrderNumberGenerated);

			// Written only when set; ReadXml's optional factory call reads it back.
			if (null != this.WorkFileLockStamp)
			{
				this.WorkFileLockStamp.WriteFullXml(xmlWriter);
			}

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceAgent, this.InsuranceAgent);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossTotalAmount, this.EstimateGrossTotalAmount);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateCustomerPayAmount, this.EstimateCustomerPayAmount);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateInsurancePayAmount, this.EstimateInsurancePayAmount);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateTotalLaborHours, this.EstimateTotalLaborHours);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSourceVendorCode, this.EstimateSourceVendorCode);
			
			// Written only from version 19 on.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateTotalTaxAmount, versionNumber, 19, this.EstimateTotalTaxAmount);
			
			if (null != this.ServiceWriter)
			{
				this.ServiceWriter.WriteFullXml(xmlWriter, versionNumber);
			}
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTotalLoss, this.IsTotalLoss);

			// isTotalLossOnAssignment was introduced in version number 3, isTotalLossOnAssignment
			// being null is different than it being false.  When it is null it gets
			// the IsTotalLoss so there is a check pushed down by a date this check happens everything
			// isTotalLoss is false and the isTotalLossOnAssignment is null
			// after the check is done if the IsTotalLoss is true the check 
			// does not happen.  After the check occurs and the the isTotalLossOnAssignment is 
			// false then the isTotalLoss must be set for the next day.  If the 
			// IsTotalLoss flag was false for both then when a new version of 
			// the product comes out it would look at the date and do the check again being
			// annoying to some users.  To solve that issue about the new version create
			// the isTotalLossOnAssignment flag for new version numbers (after version >= 3)
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsTotalLossOnAssignment, versionNumber, 3, this.IsTotalLossOnAssignment);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, this.HatNumber);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LinkedCount, this.LinkedCount);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentEstimateID, this.CurrentEstimateID);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CurrentEstimateVersion, this.CurrentEstimateVersion);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RecommendedEstimateID, this.RecommendedEstimateID);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ScheduledInDateTime, this.ScheduledInDateTime);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ScheduledOutDateTime, this.ScheduledOutDateTime);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairPlanComments, this.RepairPlanComments);

			// Written only from version 15 on.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.FolderID, versionNumber, 15, this.FolderID);

			// The string property is written when set. Otherwise content read into
			// PathwaysXmlStream is written, and the stream is left at its start.
			string pathwaysXml = this.PathwaysXml;
			if (null == pathwaysXml && null != this.PathwaysXmlStream)
			{
				this.PathwaysXmlStream.Position = 0;
				// The StreamReader is not disposed, because disposing it would also close
				// PathwaysXmlStream, which the order keeps using afterwards.
				pathwaysXml = new StreamReader(this.PathwaysXmlStream, Encoding.UTF8, true).ReadToEnd();
				this.PathwaysXmlStream.Position = 0;
			}
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PathwaysXml, pathwaysXml);
			
			// Both flags are gated at version 3; ReadXml defaults them to false when absent.
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAssignmentUpdated, versionNumber, 3, this.IsAssignmentUpdated);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAssignmentCancelled, versionNumber, 3, this.IsAssignmentCancelled);

			this.Insurance.WriteFullXml(xmlWriter, versionNumber);
			
			this.Vehicle.WriteFullXml(xmlWriter, versionNumber);
			
			this.Rental.WriteFullXml(xmlWriter);
			
			this.MarketingInformation.WriteFullXml(xmlWriter, versionNumber);
			
			if (null != this.CancelReason)
			{
				this.CancelReason.WriteFullXml(xmlWriter);
			}

			this.Items.WriteFullXml(xmlWriter, versionNumber);

			// For version 14 and later this is the live list itself; below 14 it is a filtered
			// copy without attachments that have a CustomerPaymentID.
			List<AttachmentHeader> attachmentsToWrite = this.Attachments;
			if (versionNumber < 14)
			{
				attachmentsToWrite = this.Attachments.Where(a => !a.CustomerPaymentID.HasValue).ToList();
			}

			// The version filters below work on copies, so this order keeps all of its notes and
			// invoices after writing for an older version.
			List<Note> notesToWrite = new List<Note>(this.Notes);
			// Refers to the live collection unless the version-37 block below replaces it with a
			// copy.
			Invoices invoicesToWrite = this.Invoices;

			// Forward removal on Notes
			if(versionNumber < 22)
			{
				notesToWrite.RemoveAll(x => x.Type.CategoryType == NoteCategoryType.EstimateReview);
			}

			if (versionNumber < 29)
			{
				notesToWrite.RemoveAll(x => x.Type.CategoryType == NoteCategoryType.CustomerMessage);
			}
			if (versionNumber < 31)
			{
				NoteCategoryType[] removalList =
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
					NoteCategoryType.TextCustomerMessage,
				};

				notesToWrite.RemoveAll(x => removalList.Contains(x.Type.CategoryType));
			}
			if (versionNumber < 33)
			{
				notesToWrite.RemoveAll(x => 
				x.Type.CategoryType == NoteCategoryType.CSISurveyReceived
				|| x.Type.CategoryType == NoteCategoryType.PostDeliveryFeedbackReceived
				|| x.Type.CategoryType == NoteCategoryType.HotSheetAcknowledged
				|| x.Type.CategoryType == NoteCategoryType.EmailCSISurveySent
				|| x.Type.CategoryType == NoteCategoryType.TextCSISurveySent
				|| x.Type.CategoryType == NoteCategoryType.EmailPostDeliverySurveySent
				|| x.Type.CategoryType == NoteCategoryType.TextPostDeliverySurveySent
				);
			}
			if (versionNumber < 37)
			{
				notesToWrite.RemoveAll(x =>
					x.Type.CategoryType == NoteCategoryType.EmailRepairDelayed
					|| x.Type.CategoryType == NoteCategoryType.EmailRepairComplete
					|| x.Type.CategoryType == NoteCategoryType.EmailStatusUpdate
					|| x.Type.CategoryType == NoteCategoryType.EmailGeneral
					|| x.Type.CategoryType == NoteCategoryType.TextRepairDelayed
					|| x.Type.CategoryType == NoteCategoryType.TextRepairComplete
					|| x.Type.CategoryType == NoteCategoryType.TextStatusUpdate
					|| x.Type.CategoryType == NoteCategoryType.TextGeneral);
				// For versions before 37, procurement invoices marked always-hide are dropped and
				// the rest are relabelled as plain invoices, on a full copy of the invoices.
				invoicesToWrite = new Invoices();
				// Round-tripping through latest-version XML produces an independent copy, so the
				// relabelling below does not alter this.Invoices.
				CollectionXmlConverter.Deserialize(invoicesToWrite, CollectionXmlConverter.Serialize(this.Invoices, SerializationVersion.LatestVersion));
				// Example: a Procurement invoice with status AlwaysHide is dropped, while a
				// Procurement invoice with any other status is kept but written with Source
				// Invoice.
				invoicesToWrite.RemoveAll(inv => inv.Source == InvoiceSource.Procurement
										&& inv.ProcurementStatus == ProcurementInvoiceStatus.AlwaysHide);
				foreach (Invoice invoice in invoicesToWrite)
				{
				    if (invoice.Source == InvoiceSource.Procurement)
				    {
				        invoice.Source = InvoiceSource.Invoice;                        
				    }
				}
			}

			if (versionNumber < 38)
            {
                notesToWrite.RemoveAll(x => x.Type.CategoryType == NoteCategoryType.ContactCenter);
            }
			
			// Lean mode ignores the filtered notes and invoices. It writes real data only for
			// contacts, attachments, worker tasks, repair phases, reviewed hashes and attachments
			// to delete. It writes material summaries and linked orders as empty for every version
			// and never writes LinesExist.
			if (IsLeanSerialization)
			{
				// note that contacts and attachments are not excluded because
				// they are needed by the limited functionality required for
				// customer pay inquiry.
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Contact>(xmlWriter, versionNumber, this.Contacts, XmlTag.Contacts);

				// Notes are written empty in lean mode.
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Note>(xmlWriter, versionNumber, new List<FENSALIX.Common.DomainObjects.Note>(), XmlTag.Notes);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.AttachmentHeader>(xmlWriter, versionNumber, attachmentsToWrite, XmlTag.Attachments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.PurchaseOrder>(xmlWriter, versionNumber, new PurchaseOrders(), XmlTag.PurchaseOrders);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Invoice>(xmlWriter, versionNumber, new Invoices(), XmlTag.Invoices);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.CreditMemo>(xmlWriter, versionNumber, new CreditMemos(), XmlTag.CreditMemos);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Receipt>(xmlWriter, versionNumber, new List<FENSALIX.Common.DomainObjects.Receipt>(), XmlTag.Receipts);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.LaborAssignment>(xmlWriter, versionNumber, new LaborAssignments(), XmlTag.LaborAssignments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<HistoryWorkFileEvent>(xmlWriter, new List<HistoryWorkFileEvent>(), XmlTag.History);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.WorkerTask>(xmlWriter, versionNumber, this.WorkerTasks, XmlTag.WorkerTasks);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.CustomerVisitRepairPhase>(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml(xmlWriter, this.ReviewedExceptionHashes, XmlTag.ReviewedExceptionHashes, XmlTag.ListItem);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.RepairOrderMaterialSummary>(
					xmlWriter,
					versionNumber,
					new List<FENSALIX.Common.DomainObjects.RepairOrderMaterialSummary>(),
					XmlTag.MaterialSummaries);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<FENSALIX.Common.DomainObjects.RepairOrderLinkDetail>(
					xmlWriter,
					new List<FENSALIX.Common.DomainObjects.RepairOrderLinkDetail>(),
					XmlTag.LinkedRepairOrders);

				// This overload takes 15 as the first version to write the list, as in the default
				// branch.
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<AttachmentHeader>(xmlWriter, versionNumber, 15, 
					this.AttachmentsToDelete, XmlTag.AttachmentsToDelete);
			}
			else if (versionNumber < 12)
			{
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Contact>(xmlWriter, versionNumber, this.Contacts, XmlTag.Contacts);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Note>(xmlWriter, versionNumber, notesToWrite, XmlTag.Notes);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.AttachmentHeader>(xmlWriter, versionNumber, attachmentsToWrite, XmlTag.Attachments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.PurchaseOrder>(xmlWriter, versionNumber, this.PurchaseOrders, XmlTag.PurchaseOrders);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Invoice>(xmlWriter, versionNumber, invoicesToWrite, XmlTag.Invoices);

				// Credit memos go through RepairOrderSerializationUtility for these old versions,
				// which receives the whole order and the target version.
				RepairOrderSerializationUtility.WriteBackwardCompatibleCreditMemos(xmlWriter, this, versionNumber, XmlTag.CreditMemos);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Receipt>(xmlWriter, versionNumber, this.Receipts, XmlTag.Receipts);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.LaborAssignment>(xmlWriter, versionNumber, this.LaborAssignments, XmlTag.LaborAssignments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<HistoryWorkFileEvent>(xmlWriter, History, XmlTag.History);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.WorkerTask>(xmlWriter, versionNumber, this.WorkerTasks, XmlTag.WorkerTasks);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.CustomerVisitRepairPhase>(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml(xmlWriter, this.ReviewedExceptionHashes, XmlTag.ReviewedExceptionHashes, XmlTag.ListItem);
			}
			else
			{
				// = Contacts, Notes and Attachments were introduced in version 12
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Contact>(xmlWriter, versionNumber, this.Contacts, XmlTag.Contacts);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Note>(xmlWriter, versionNumber, notesToWrite, XmlTag.Notes);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.AttachmentHeader>(xmlWriter, versionNumber, attachmentsToWrite, XmlTag.Attachments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.PurchaseOrder>(xmlWriter, versionNumber, this.PurchaseOrders, XmlTag.PurchaseOrders);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Invoice>(xmlWriter, versionNumber, invoicesToWrite, XmlTag.Invoices);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.CreditMemo>(xmlWriter, versionNumber, this.CreditMemos, XmlTag.CreditMemos);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.Receipt>(xmlWriter, versionNumber, this.Receipts, XmlTag.Receipts);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.LaborAssignment>(xmlWriter, versionNumber, this.LaborAssignments, XmlTag.LaborAssignments);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<HistoryWorkFileEvent>(xmlWriter, History, XmlTag.History);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.WorkerTask>(xmlWriter, versionNumber, this.WorkerTasks, XmlTag.WorkerTasks);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.CustomerVisitRepairPhase>(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

				FENSALIX.Framework.CollectionXmlConverter.WriteFullXml(xmlWriter, this.ReviewedExceptionHashes, XmlTag.ReviewedExceptionHashes, XmlTag.ListItem);

				// Material summaries are written for every version from 12 on; linked orders need
				// 13.
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<FENSALIX.Common.DomainObjects.RepairOrderMaterialSummary>(
					xmlWriter,
					versionNumber,
					this.MaterialSummaries,
					XmlTag.MaterialSummaries);

				// linked repair order info is backward compatible to this version
				if (versionNumber >= 13)
				{
					FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<FENSALIX.Common.DomainObjects.RepairOrderLinkDetail>(
						xmlWriter,
						this.LinkedRepairOrders,
						XmlTag.LinkedRepairOrders);
				}
				// Written only from version 24 on.
				FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.LinesExist, versionNumber, 24, LinesExist);

				// attachmentsToDelete was introduced in version number 15
				FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<AttachmentHeader>(xmlWriter, versionNumber, 15,
					this.AttachmentsToDelete, XmlTag.AttachmentsToDelete);
			}

			// The trailing scalars follow, each gated by the version in which it was added;
			// ReadXml reads them in this same order.
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CentralReviewStatus, versionNumber, 22, this.CentralReviewStatus);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AdvisorScore, versionNumber, 22, this.AdvisorScore);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SentForReviewDateTime, versionNumber, 22, this.SentForReviewDateTime);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ReviewedDateTime, versionNumber, 22, this.ReviewedDateTime);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsEstimateLocked, versionNumber, 22, this.IsEstimateLocked);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.FirstEstimateNotCommunicated, versionNumber, 23, this.FirstEstimateNotCommunicated);

			FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsOpenShop, versionNumber, 26, this.IsOpenShop);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AdpDmsVehicleID, versionNumber, 28, this.AdpDmsVehicleID);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CallPlanID, versionNumber, 31, this.CallPlanID);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.UpsertTimestamp, versionNumber, 31, (ulong?)this.UpsertTimestamp);

			// For backward compat - i.e. Conversion to different versions of xml
			if (null != DealerManagementROLinks)
			{
				// Written only from version 35 on, using the versioned overload that takes the
				// starting version.
				Framework.CollectionXmlConverter.WriteFullVersionXml(
					xmlWriter,
					versionNumber,
					35,
					DealerManagementROLinks,
					XmlTag.DealerManagementROLinks);
			}
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AdpDmsVehModelXml, versionNumber, 35, this.AdpDmsVehModelXml);
			
			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ChangeReviewPathwaysXmlID, versionNumber, 42, this.ChangeReviewPathwaysXmlID);

			FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InsuranceReviewStatus, versionNumber, 46, InsuranceReviewStatus);
		}

		#endregion

		#region XML Tags
		
		/// <summary>
		/// Element names used by both ReadXml and WriteXml. Changing a value stops existing stored
		/// documents from matching on read, since the reader compares names exactly, including the
		/// capitalised PathwaysXml tag.
		/// </summary>
		private class XmlTag
		{
			#region Members

			public const string Root = "repairOrder";
			public const string ID = "id";
			public const string CustomerVisitID = "customerVisitID";
			public const string OfflineTrackingID = "offlineTrackingID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string Status = "status";
			public const string Stage = "stage";
			public const string InitialStage = "initialStage";
			public const string CreatedDateTime = "createdDateTime";
			public const string ClosedDate = "closedDate";
			public const string RepairOrderNumber = "roNumber";
			public const string IsRepairOrderNumberGenerated = "isRepairOrderNumberGenerated";
			public const string InsuranceAgent = "insuranceAgent";
			public const string EstimateGrossTotalAmount = "estimateGrossTotalAmount";
			public const string EstimateCustomerPayAmount = "estimateCustomerPayAmount";
			public const string EstimateInsurancePayAmount = "estimateInsurancePayAmount";
			public const string EstimateTotalLaborHours = "estimateTotalLaborHours";
			public const string EstimateSourceVendorCode = "estimateSourceVendorCode";
			public const string EstimateTotalTaxAmount = "estimateTotalTaxAmount";
			public const string LinkedCount = "linkedCount";
			public const string CurrentEstimateID = "currentEstimateID";
			public const string CurrentEstimateVersion = "currentEstimateVersion";
			public const string RecommendedEstimateID = "recommendedEstimateID";
			public const string PartPriceChangeExists = "partPriceChangeExists";
			public const string IsTotalLoss = "isTotalLoss";
			public const string IsTotalLossOnAssignment = "isTotalLossOnAssignment";
			public const string HatNumber = "hatNumber";
			public const string ScheduledInDateTime = "scheduledInDateTime";
			public const string ScheduledOutDateTime = "scheduledOutDateTime";
			public const string Contacts = "contacts";
			public const string Notes = "notes";
			public const string Attachments = "attachments";
			public const string PurchaseOrders = "purchaseOrders";
			public const string Invoices = "invoices";
			public const string CreditMemos = "creditMemos";
			public const string Receipts = "receipts";
			public const string LaborAssignments = "laborAssignments";
			public const string History = "history";
			public const string WorkerTasks = "workerTasks";
			public const string RepairPhases = "repairPhases";
			public const string RepairPlanComments = "repairPlanComments";
			public const string PathwaysXml = "PathwaysXml";
			public const string IsAssignmentUpdated = "isAssignmentUpdated";
			public const string IsAssignmentCancelled = "isAssignmentCancelled";
			public const string ReviewedExceptionHashes = "reviewedExceptionHashes";
			/// <summary>
			/// Child tag for each entry of the reviewedExceptionHashes list.
			/// </summary>
			public const string ListItem = "item";
			public const string MaterialSummaries = "materialSummaries";
			public const string LinkedRepairOrders = "linkedRepairOrders";
			public const string AttachmentsToDelete = "attachmentsToDelete";
			public const string FolderID = "folderID";
			public const string CentralReviewStatus = "centralReviewStatus";
			public const string AdvisorScore = "advisorScore";
			public const string SentForReviewDateTime = "sentForReviewDateTime";
			public const string ReviewedDateTime = "reviewedDateTime";
			public const string IsEstimateLocked = "isEstimateLocked";
			public const string FirstEstimateNotCommunicated = "firstEstimateNotCommunicated";
			public const string LinesExist = "linesExist";
			public const string IsOpenShop = "isOpenShop";
			public const string AdpDmsVehicleID = "adpDmsVehicleID";
			public const string CallPlanID = "callPlanID";
			public const string UpsertTimestamp = "upsertTimestamp";
			public const string DealerManagementROLinks = "dealerManagementROLinks";
			public const string AdpDmsVehModelXml = "adpDmsVehModelXml";
			public const string ChangeReviewPathwaysXmlID = "changeReviewPathwaysXmlID";
			public const string InsuranceReviewStatus = "insuranceReviewStatus";
			#endregion
		}
		
		#endregion
	}
}
