/*
 * Tests of domain-object behaviour, mostly XML round trips. An object is serialized, read into a
 * fresh instance, and compared either by its fields or by serializing it again and comparing the
 * XML. Versioned objects are written with SerializationVersion.LatestVersion unless a test names
 * an older version number; those older-version tests also check that writing leaves the object
 * itself unchanged. NewRepairOrder builds a repair order that serializes, and AssertReadsBackEqual
 * holds the write-read-write comparison. The remaining tests cover factory dispatch by root tag,
 * report parameter presets, calendar durations, phone parsing and claim numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Common.DomainObjects.ReportView;
using FENSALIX.Common.DomainObjects.VehicleCrushData;
using FENSALIX.Framework;
using Xunit;

namespace FENSALIX.Common.DomainObjects.Tests
{
    public class DomainObjectXmlTests
    {
        /// <summary>
        /// This is the version that AssertReadsBackEqual and the reference-data round trip write
        /// and read with.
        /// </summary>
        private static readonly int Version = SerializationVersion.LatestVersion;

        /// <summary>
        /// The chained assignment gives all six address strings the same empty string, so none is
        /// left at its constructor default.
        /// </summary>
        private static void Blank(ContactAddress address)
        {
            address.StreetAddress = address.StreetAddress2 = address.City = address.StateCode = address.Zip = address.ZipExtension = "";
        }

        // The strings a repair order requires hold text (as the program's forms give them).
        private static RepairOrder NewRepairOrder()
        {
            // Each call builds a new object graph, so callers that call it twice get separate but
            // equal service writers.
            var repairOrder = new RepairOrder
            {
                RepairOrderNumber = "RO-1001",
                InsuranceAgent = "Acme Agency",
                HatNumber = "H-7",
                RepairFacilityID = 12,
                CreatedDateTime = new DateTime(2024, 5, 6, 7, 8, 9),
                ServiceWriter = new WorkerSimple { ID = 7, UserName = "jdoe", FirstName = "Jane", LastName = "Doe" },
            };
            repairOrder.Insurance.ClaimOffice = "Main";
            repairOrder.Vehicle.Vin = "1FTRX18W1XKA12345";
            // The claim office and rental company addresses get empty strings rather than their
            // defaults, the same way the required strings above get text.
            Blank(repairOrder.Insurance.ClaimOfficeAddress);
            Blank(repairOrder.Rental.CompanyAddress);
            return repairOrder;
        }

        /// <summary>
        /// Comparing XML rather than objects makes any field that is lost on read show up as a
        /// difference. The new() constraint is what allows a fresh T to be made for reading.
        /// </summary>
        private static void AssertReadsBackEqual<T>(T written) where T : XmlVersionConvertableBase, new()
        {
            string xml = written.Serialize(Version);
            var read = new T();
            read.Deserialize(xml, Version);
            Assert.Equal(xml, read.Serialize(Version));
        }

        [Fact]
        public void MessageRepairOrderAndReportParameterReadBackEqual()
        {
            AssertReadsBackEqual(NewRepairOrder());
            // Two NewRepairOrder calls supply two distinct service writer objects with equal
            // values, one as the responder and one inside the worker list.
            AssertReadsBackEqual(new MT0345Response(NewRepairOrder().ServiceWriter,
                new LocationInformation(12, new List<WorkerSimple> { NewRepairOrder().ServiceWriter }, new CentralReview())));
            AssertReadsBackEqual(new CreditMemoStatusReportViewParameter(5, 7, "Status", 1, true, false, false, ReportViewCreditMemoStatus.Acknowledged));
        }

        // A stored preset value holds the type alone; its date comes from the type, as in the
        // constructor that takes one.
        [Fact]
        public void StoredPresetReportParameterGetsThePresetDate()
        {
            // The stored value is the preset's type alone; the test expects the date to equal the
            // one that AsOfDateFactory gives for EndOfThisWeek.
            var asOf = (AsOfDateReportViewParameter)ReportViewParameterFactory.Create(5, 7, ReportParameterType.AsOfDate, "As of", 1, true, false, false, "1");
            Assert.Equal(AsOfDateFactory.Create(AsOfDateType.EndOfThisWeek), asOf.RawDate);
            var range = (DateRangeReportViewParameter)ReportViewParameterFactory.Create(5, 7, ReportParameterType.DateRange, "Dates", 2, true, false, false, "4");
            // Only the range's start is compared, against the start of DateTimeRangeFactory's
            // ThisMonth range.
            Assert.Equal(DateTimeRangeFactory.Create(ReportDateRangeType.ThisMonth).StartDateTime, range.RawStartDate);
        }

        // The insured and the claimant vehicle owner share a contact type; each keeps its own
        // address and phone through the assignment file.
        [Fact]
        public void AssignmentFileKeepsEachVehicleOwnersAddressAndPhone()
        {
            var assignment = new AssignmentInterface();
            // Both contacts are VehicleOwner contacts; only VehicleOwnerType, street and phone
            // tell them apart.
            foreach (var owner in new[] { ContactVehicleOwnerType.Insured, ContactVehicleOwnerType.Claimant })
            {
                var contact = new Contact(ContactType.VehicleOwner) { VehicleOwnerType = owner, IsIndividual = true };
                contact.Name.LastName = owner.ToString();
                contact.PrimaryAddress = new ContactAddress(ContactAddressType.Home) { StreetAddress = owner + " St", City = "Peoria", StateCode = "IL", Zip = "61602" };
                contact.PrimaryPhone = new ContactPhone(ContactPhoneType.Day) { Number = owner == ContactVehicleOwnerType.Insured ? "3095550100" : "3095550199" };
                assignment.Contacts.Add(contact);
            }
            // Contacts[1] is the claimant because it was added second; after Build and Parse it
            // must still carry its own street and phone, not the insured's.
            Contact claimant = AssignmentInterfaceUtility.Parse(AssignmentInterfaceUtility.Build(assignment, true)).Contacts[1];
            Assert.Equal("Claimant St", claimant.PrimaryAddress.StreetAddress);
            Assert.Equal("3095550199", claimant.PrimaryPhone.Number);
        }

        // Work started on a closed Saturday counts only the hours of the next open day.
        [Fact]
        public void DurationStartedOnAClosedDayEndsOnTheNextOpenDay()
        {
            var calendar = new WorkHoursCalendar();
            // Only Monday is set open, from 8:00 to 17:00, and only the time of day of those
            // DateTimes matters. Starting on Saturday at 9:00 with a 2-hour duration, the count
            // starts at Monday's 8:00 opening, so it ends at 10:00.
            calendar.DefaultWeek.Days[DayOfWeek.Monday] = new WorkHoursDay(DayOfWeek.Monday, true, new DateTime(2000, 1, 1, 8, 0, 0), new DateTime(2000, 1, 1, 17, 0, 0));
            Assert.Equal(new DateTime(2024, 6, 3, 10, 0, 0), CalendarDay.ComputeDurationEndDateTime(calendar, new DateTime(2024, 6, 1, 9, 0, 0), 2));
        }

        // An IdM number written without the country code but with an extension keeps its area code.
        [Fact]
        public void IdMPhoneNumberWithExtensionKeepsItsAreaCode()
        {
            // The expected result splits the text at the second plus sign. The digits before it,
            // without the dash, form the 10-digit number, and the digits after it, 392, form the
            // extension.
            ContactPhone phone = InfrastructureMessageTranslationUtility.ToContactPhoneNumber(new IdM.CommPhone { TypeOfContactPhone = "B01", PhoneNumber = "+310-9997777+392" });
            Assert.Equal("3109997777", phone.Number);
            Assert.Equal("392", phone.Extension);
        }

        // A reader that picks the type by the root tells new and copied attachment items, and
        // employee and location responses, apart.
        [Fact]
        public void LookAlikeMessagesAreToldApartByTheirRoots()
        {
            // The factory picks the type to build from each element's root tag, so each of the
            // four look-alike types must be registered separately.
            var factory = new XmlDeserializationFactory<XmlConvertableBase>();
            factory.RegisterType(typeof(AcknowledgeCreditsCopiedAttachmentItem));
            factory.RegisterType(typeof(AcknowledgeCreditsNewAttachmentItem));
            factory.RegisterType(typeof(ExpressSetupSectionLocationDataResponse));
            factory.RegisterType(typeof(ExpressSetupSectionEmployeeDataResponse));
            var items = new List<XmlConvertableBase>();
            // Items are added in document order, so index 0 is the attachment item and index 1 is
            // the employee response.
            factory.Deserialize(items, "<collection>" + new AcknowledgeCreditsNewAttachmentItem { Extension = "jpg" }.Serialize()
                + new ExpressSetupSectionEmployeeDataResponse(4).Serialize() + "</collection>");
            Assert.Equal("jpg", ((AcknowledgeCreditsNewAttachmentItem)items[0]).Extension);
            Assert.Equal(4, ((ExpressSetupSectionEmployeeDataResponse)items[1]).ActiveEmployeeCount);
        }

        [Fact]
        public void ResponseWrittenForAnOlderVersionReadsBack()
        {
            var read = new MT0327Response();
            // The same older version, 2, is used for both writing and reading.
            read.Deserialize(new MT0327Response(UpdateResult.DataHasBeenModified).Serialize(2), 2);
            Assert.Equal(UpdateResult.DataHasBeenModified, read.UpdateResult);
        }

        [Fact]
        public void StreamOfSerializedItemsCanBeRead()
        {
            // UTF8Encoding(false) writes no byte-order mark. The stream is left at its end after
            // writing, so its Position is reset before reading.
            Stream stream = new RepairOrderItems().Serialize(new UTF8Encoding(false), 1024);
            stream.Position = 0;
            Assert.StartsWith("<", new StreamReader(stream).ReadToEnd());
        }

        [Fact]
        public void AnswersParsedAsAllYesAreComplete()
        {
            var answers = new AccidentQuestionAnswers();
            // The test expects this persisted answer string to give a COMPLETE status.
            answers.TryParseAccidentQuestionPersistence("UYUUYYUY");
            Assert.Equal(AccidentAnswerStatusValues.COMPLETE, answers.GetAnswerStatus());
        }

        [Fact]
        public void WeekWithoutDaysGivesTheDefaultAverage()
        {
            // A week with no days set is expected to report an average of 8 hours.
            Assert.Equal(8, new WorkHoursDefaultWeek().GetAverageWorkingHours());
        }

        [Fact]
        public void InspectionModelKeepsAccentedText()
        {
            Assert.Equal("Montr\u00e9al", InspectionModel.Deserialize(new InspectionModel { City = "Montr\u00e9al" }.Serialize()).City);
        }

        // With no external number set, the unique claim number follows the claim number.
        [Fact]
        public void UniqueClaimNumberFollowsAChangedClaimNumber()
        {
            var insurance = new Insurance { ClaimNumber = "AB-1" };
            // The first call's result is discarded; the second call must follow the changed claim
            // number, turning CD-2 into CD2 without the hyphen.
            insurance.GetUniqueClaimNumber(true);
            insurance.ClaimNumber = "CD-2";
            Assert.Equal("CD2", insurance.GetUniqueClaimNumber(true));
        }

        [Fact]
        public void LinkColumnKeepsItsTextLengthLimit()
        {
            // MaxTextLength is a nullable short, so the expected value is cast to short? to
            // compare.
            var column = new LinkReportViewColumn { Name = "RO", DisplayName = "RO", Description = "RO", MaxTextLength = 30 };
            var read = new LinkReportViewColumn();
            read.Deserialize(column.Serialize());
            Assert.Equal((short?)30, read.MaxTextLength);
        }

        [Fact]
        public void CopyTemplateRequestHasItsOwnRootTag()
        {
            Assert.Equal("mt7011Request", XElement.Parse(new MT7011Request(4, new List<int> { 12 }).Serialize()).Name.LocalName);
        }

        [Fact]
        public void WorkFileEventWithoutCodeKeepsDescriptionAndNote()
        {
            var read = new PathwaysWorkFileEvent();
            read.Deserialize(new PathwaysWorkFileEvent { Description = "Towed in", Note = "Keys left" }.Serialize());
            // With no Code set, Code reads back as null while Description and Note survive the
            // round trip.
            Assert.Null(read.Code);
            Assert.Equal("Towed in", read.Description);
            Assert.Equal("Keys left", read.Note);
        }

        [Fact]
        public void PermissionWritesNameUnderItsOwnTag()
        {
            // The name must be written as a child element called name.
            Assert.Equal("Edit", (string)XElement.Parse(new Permission(5, "RO_EDIT", "Edit", "Edit repair orders").Serialize()).Element("name"));
        }

        [Fact]
        public void WritingInfoForAnOlderVersionKeepsItsNotes()
        {
            var info = new RepairOrderInfo { LatestNotes = new List<Note> { new Note { Type = new NoteType { CategoryType = NoteCategoryType.ContactCenter } } } };
            // Writing for version 37 is checked only for its effect on the object: the note must
            // still be there afterwards.
            info.Serialize(37);
            Assert.Single(info.LatestNotes);
        }

        [Fact]
        public void WritingOrdersForAnOlderVersionKeepsTheirNotesInvoicesAndItems()
        {
            var vendor = new Vendor { Name = "Midway Parts", AccountNumber = "", PurchaseOrderFooter = "", Notes = "" };
            var repairOrder = NewRepairOrder();
            repairOrder.Notes.Add(new Note { Type = new NoteType { CategoryType = NoteCategoryType.ContactCenter } });
            repairOrder.Invoices.Add(new Invoice { Number = "I-1", Source = InvoiceSource.Procurement, Vendor = vendor });
            // Writing for version 36 must keep the note and the invoice's Procurement source on
            // the object.
            repairOrder.Serialize(36);
            Assert.Single(repairOrder.Notes);
            Assert.Equal(InvoiceSource.Procurement, repairOrder.Invoices[0].Source);

            var purchaseOrder = new PurchaseOrder { Number = 1, Source = PurchaseOrderSource.ElectronicQuickOrder, Vendor = vendor, CreatedByUser = new User() };
            purchaseOrder.Items.Add(new PurchaseOrderItem());
            // Writing for version 30 must keep the item and the ElectronicQuickOrder source on the
            // purchase order.
            purchaseOrder.Serialize(30);
            Assert.Single(purchaseOrder.Items);
            Assert.Equal(PurchaseOrderSource.ElectronicQuickOrder, purchaseOrder.Source);
        }

        [Fact]
        public void WritingAMessageForAnOlderVersionKeepsItsTextAndContent()
        {
            var content = new NotificationContent();
            content.Link.NotificationType = "CMR";
            content.Link.Parameters["roID"] = "4521";
            var message = new UserMessage { MessageText = "Car is ready", ContentXml = content.Serialize() };
            // For version 36, the output must carry the link's roID parameter as readable text,
            // while MessageText and ContentXml stay as they were.
            Assert.Contains("Repair Order ID: 4521", message.Serialize(36));
            Assert.Equal("Car is ready", message.MessageText);
            Assert.Equal(content.Serialize(), message.ContentXml);
        }

        // Empty sections read back whether written self-closing or with their own end tag, and the
        // envelope of a repair order close is written once.
        [Fact]
        public void EmsDocumentsReadEmptySectionsAndWriteOneEnvelope()
        {
            // Each estimate type is built twice through its factory: once for writing and once as
            // a fresh instance to read into.
            foreach (Func<EmsDocumentBase> newEstimate in new Func<EmsDocumentBase>[] { () => new Ems26EstimateDocument("EST1", new DateTime(2024, 5, 6)), () => new Ems201EstimateDocument("EST1", new DateTime(2024, 5, 6)) })
            {
                string written = newEstimate().Serialize();
                string withEndTags = written;
                // The Replace calls match only the exact self-closing form with a space before the
                // slash, turning each of these eight sections into an open tag and a close tag.
                foreach (string section in new[] { "lin", "pfl", "pfm", "pfp", "pfo", "pft", "stl", "ven" })
                    withEndTags = withEndTags.Replace("<" + section + " />", "<" + section + "></" + section + ">");
                foreach (string xml in new[] { written, withEndTags })
                {
                    EmsDocumentBase read = newEstimate();
                    read.Deserialize(xml);
                    // Both spellings must read back to an object that writes exactly the original
                    // text.
                    Assert.Equal(written, read.Serialize());
                }
            }
            // The root must have exactly one env child element.
            Assert.Single(XElement.Parse(new Ems26RepairOrderCloseDocument("RO1", new DateTime(2024, 5, 6)).Serialize()).Elements("env"));
        }

        [Fact]
        public void RightMirrorHasItsOwnCode()
        {
            Assert.Equal((short)63, RFAppPointOfImpact.POI63.ToPathwaysCode());
        }

        [Fact]
        public void TaskSearchCriteriaReadBackAsWritten()
        {
            // The underscore in RepairOrderNumber must survive the round trip unchanged.
            var criteria = new WorkerTaskSearchCriteria { AssignedToWorkerID = 7, SearchOnlyUnassigned = false, RepairOrderNumber = "RO_1001" };
            var read = new WorkerTaskSearchCriteria();
            read.Deserialize(criteria.Serialize());
            Assert.Equal(criteria.RepairOrderNumber, read.RepairOrderNumber);
        }

        [Fact]
        public void ReferenceDataCollectionReadsBackItsEntries()
        {
            // Two codes, with IDs 3 and 9, the second of them inactive, are written together with
            // a timestamp.
            var codes = new VoidPaymentCodeCollection(new List<VoidPaymentCode>
            {
                new VoidPaymentCode { ID = 3, Name = "Bounced", IsActive = true },
                new VoidPaymentCode { ID = 9, Name = "Duplicate", IsActive = false },
            }, DateTime.Now);
            var read = new VoidPaymentCodeCollection();
            read.Deserialize(codes.Serialize(Version), Version);
            // ValueList must keep the written order, and Dictionary must be keyed by ID, so key 9
            // gives the second code.
            Assert.Equal(new[] { 3, 9 }, read.ValueList.ConvertAll(x => x.ID.Value));
            Assert.Equal("Duplicate", read.Dictionary[9].Name);
        }
    }
}
