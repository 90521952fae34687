/*
 * Carries the outcome of a repair-order update: a result code and, depending on that code, either
 * the lock holder's stamp or the updated repair order. A success response also holds labor and
 * material summaries, clocked-in worker names, recognition totals, the previous close date and an
 * export flag. Each of the three parameterized constructors asserts which result codes it accepts,
 * so the result decides which members are populated. WriteXml skips null members and gates several
 * elements by message version. ReadXml detects the optional parts by the reader's current element
 * name and reads the versioned ones under matching version checks.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT0421Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Explicit backing fields let ReadXml assign values directly, bypassing the non-null
        /// assertions in the property setters.
        /// </summary>
        private WorkFileUpdateResult _workFileUpdateResult;
        private List<string> _clockedInWorkerNames;

        public MT0421Response()
        {
        }

        /// <summary>
        /// Create a response message indicating the work file has been closed or could not be cancelled.
        /// </summary>
        public MT0421Response(WorkFileUpdateResult workFileUpdateResult)
        {
            // Accepts only the closed and unable-to-cancel results. Every other member stays null
            // or zero, including ClockedInWorkerNames, so WriteXml emits just the result and the
            // version-gated totals.
            Asserter.Assert(
                workFileUpdateResult == WorkFileUpdateResult.WorkFileClosed || workFileUpdateResult == WorkFileUpdateResult.UnableToCancelWorkfileWithAppliedCosts,
                "Invalid WorkFileUpdateResult detected.");
            WorkFileUpdateResult = workFileUpdateResult;
        }

        /// <summary>
        /// Create a response message for when the repair order is locked by someone else.
        /// </summary>
        public MT0421Response(WorkFileUpdateResult workFileUpdateResult, UserStampBase workFileLockStamp)
        {
            // Accepts only LockNotOwned and records who holds the lock. The stamp itself is not
            // checked, and WriteXml omits it when it is null.
            Asserter.Assert(
                workFileUpdateResult == WorkFileUpdateResult.LockNotOwned,
                "Invalid WorkFileUpdateResult detected.");
            WorkFileUpdateResult = workFileUpdateResult;
            WorkFileLockStamp = workFileLockStamp;
        }

        /// <summary>
        /// Create a response message for a successful update
        /// </summary>
        public MT0421Response(RepairOrder repairOrder,
            List<HourlyLaborSummary> hourlyLaborSummaries,
            List<NonHourlyLaborSummary> nonHourlyLaborSummaries,
            List<RepairOrderMaterialSummary> materialSummaries,
            List<string> clockedInWorkerNames,
            int numberRecognitions,
            decimal totalRecognizedAmount,
            decimal totalRecognizedTaxAmount,
            DateTime? previousCloseDate,
            bool isExportNecessary)
        {
            // The success form needs a non-null repairOrder, because its lock stamp is copied from
            // it. It also needs a non-null clockedInWorkerNames, which the setter asserts. The
            // summary lists are stored as given without copying.
            WorkFileUpdateResult = FENSALIX.Common.DomainObjects.WorkFileUpdateResult.Success;
            RepairOrder = repairOrder;
            WorkFileLockStamp = repairOrder.WorkFileLockStamp;
            HourlyLaborSummaries = hourlyLaborSummaries;
            NonHourlyLaborSummaries = nonHourlyLaborSummaries;
            MaterialSummaries = materialSummaries;
            ClockedInWorkerNames = clockedInWorkerNames;
            NumberRecognitions = numberRecognitions;
            TotalRecognizedAmount = totalRecognizedAmount;
            TotalRecognizedTaxAmount = totalRecognizedTaxAmount;
            PreviousCloseDate = previousCloseDate;
            IsExportNecessary = isExportNecessary; 
        }

        public WorkFileUpdateResult WorkFileUpdateResult 
        { 
            get
            {
                return _workFileUpdateResult;
            }
            private set
            {
                // This assertion applies only to the constructors; ReadXml writes the backing
                // field directly and does not pass through this check.
                Asserter.AssertIsNotNull("WorkFileUpdateResult", value);
                _workFileUpdateResult = value;
            }
        }

        public RepairOrder RepairOrder { get; private set; }
        public UserStampBase WorkFileLockStamp { get; private set; }
        public List<HourlyLaborSummary> HourlyLaborSummaries { get; private set; }
        public List<NonHourlyLaborSummary> NonHourlyLaborSummaries { get; private set; }
        public List<RepairOrderMaterialSummary> MaterialSummaries { get; private set; }
        public int NumberRecognitions { get; private set; }
        public decimal TotalRecognizedAmount { get; private set; }
        public decimal TotalRecognizedTaxAmount { get; private set; }
        public DateTime? PreviousCloseDate { get; private set; }
        public bool IsExportNecessary { get; private set; }

        public List<string> ClockedInWorkerNames
        {
            get
            {
                return _clockedInWorkerNames;
            }
            private set
            {
                // Only the success constructor calls this setter, so the other constructors leave
                // the list null and WriteXml then omits it.
                Asserter.AssertIsNotNull("ClockedInWorkerNames", value);
                _clockedInWorkerNames = value;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads in WriteXml's order. The result code is required, and each later group that
        /// WriteXml may omit is read only when the reader is positioned on that group's tag.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            _workFileUpdateResult = xmlReader.ReadRequiredElementAsEnumName<WorkFileUpdateResult>(XmlTag.WorkFileUpdateResult);
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                this.RepairOrder = new RepairOrder();
                this.RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }
            // Read as optional, matching WriteXml, which writes the stamp only when it is
            // non-null.
            WorkFileLockStamp = UserStampSerializationFactory.CreateOptional(xmlReader); 
            if (xmlReader.Name == XmlTag.HourlyLaborSummaries)
            {
                HourlyLaborSummaries = new List<HourlyLaborSummary>();
                CollectionXmlConverter.ReadFullVersionXml<HourlyLaborSummary>(xmlReader,
                                                                  versionNumber,
                                                                  HourlyLaborSummaries,
                                                                  XmlTag.HourlyLaborSummaries);
            }
            if (xmlReader.Name == XmlTag.NonHourlyLaborSummaries)
            {
                NonHourlyLaborSummaries = new List<NonHourlyLaborSummary>();
                CollectionXmlConverter.ReadFullVersionXml<NonHourlyLaborSummary>(xmlReader,
                                                                  versionNumber,
                                                                  NonHourlyLaborSummaries,
                                                                  XmlTag.NonHourlyLaborSummaries);
            }
            if (xmlReader.Name == XmlTag.MaterialSummaries)
            {
                MaterialSummaries = new List<RepairOrderMaterialSummary>();
                CollectionXmlConverter.ReadFullVersionXml<RepairOrderMaterialSummary>(xmlReader,
                                                                  versionNumber,
                                                                  MaterialSummaries,
                                                                  XmlTag.MaterialSummaries);
            }
            if (xmlReader.Name == XmlTag.ClockedInWorkerNames)
            {
                // Assigned to the field directly; ReadFullXml then fills it through the
                // ClockedInWorkerNames getter, which returns this same list.
                _clockedInWorkerNames = new List<string>();
                CollectionXmlConverter.ReadFullXml(xmlReader,
                                                   ClockedInWorkerNames,
                                                   XmlTag.ClockedInWorkerNames,
                                                   XmlTag.ClockedInWorkerNameItem);
            }
            // Version gates mirror WriteXml. From version 12 to 18 the two recognition values are
            // read and the tax amount stays 0. From 19 all three are read, and below 12 all keep
            // their defaults.
            if (12 <= versionNumber)
            {
                NumberRecognitions = xmlReader.ReadRequiredElementAsInt32(XmlTag.NumberRecognitions);
                TotalRecognizedAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalRecognizedAmount);
            }
            if (19 <= versionNumber)
            {
                TotalRecognizedTaxAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.TotalRecognizedTaxAmount);
            }
            // Read as optional at every version, while WriteXml writes it only from version 12.
            PreviousCloseDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.PreviousCloseDate);
            // WriteXml writes this flag only from version 14. When the optional read yields null
            // the flag is false, whereas MT0420Request's reader defaults its flag to true.
            IsExportNecessary = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsExportNecessary) ?? false;  
        }

        /// <summary>
        /// Writes in the order ReadXml expects; null members are skipped, so ReadXml's tag checks
        /// move on to the next group that is present.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.WorkFileUpdateResult, this._workFileUpdateResult);
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
            if (WorkFileLockStamp != null)
            {
                WorkFileLockStamp.WriteFullXml(xmlWriter);
            }
            if (HourlyLaborSummaries != null)
            {
                CollectionXmlConverter.WriteFullVersionXml<HourlyLaborSummary>(xmlWriter,
                                                              versionNumber,
                                                              HourlyLaborSummaries,
                                                              XmlTag.HourlyLaborSummaries);
            }
            // The non-hourly and material summaries are both written only when the non-hourly list
            // is non-null and the version is at least 11. At version 10, for example, neither list
            // is written, so ReadXml leaves both null.
            if (NonHourlyLaborSummaries != null && 11 <= versionNumber)
            {
                CollectionXmlConverter.WriteFullVersionXml<NonHourlyLaborSummary>(xmlWriter,
                                                              versionNumber,
                                                              NonHourlyLaborSummaries,
                                                              XmlTag.NonHourlyLaborSummaries);
                CollectionXmlConverter.WriteFullVersionXml<RepairOrderMaterialSummary>(xmlWriter,
                                                              versionNumber,
                                                              MaterialSummaries,
                                                              XmlTag.MaterialSummaries);
            }
            if (_clockedInWorkerNames != null)
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter,
                                                    _clockedInWorkerNames,
                                                    XmlTag.ClockedInWorkerNames,
                                                    XmlTag.ClockedInWorkerNameItem);
            }
            // Each value is written only when the version is at least the given number: 12 for the
            // counts, amounts and previous close date, 19 for the tax amount, and 14 for the
            // export flag. ReadXml reads the required ones under the same gates.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.NumberRecognitions, versionNumber, 12, this.NumberRecognitions);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.TotalRecognizedAmount, versionNumber, 12, this.TotalRecognizedAmount);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.TotalRecognizedTaxAmount, versionNumber, 19, this.TotalRecognizedTaxAmount);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.PreviousCloseDate, versionNumber, 12, PreviousCloseDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsExportNecessary, versionNumber, 14, IsExportNecessary);
        }

        /// <summary>
        /// Element names shared by ReadXml and WriteXml; nested objects such as the repair order
        /// and lock stamp supply their own root tags.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt0421Response";
            public const string WorkFileUpdateResult = "workFileUpdateResult";
            public const string HourlyLaborSummaries = "hourlyLaborSummaries";
            public const string NonHourlyLaborSummaries = "nonHourlyLaborSummaries";
            public const string MaterialSummaries = "materialSummaries";
            public const string ClockedInWorkerNames = "clockedInWorkerNames";
            public const string ClockedInWorkerNameItem = "item";
            public const string TotalRecognizedAmount = "totalRecognizedAmount";
            public const string TotalRecognizedTaxAmount = "totalRecognizedTaxAmount";
            public const string NumberRecognitions = "numberRecognitions";
            public const string PreviousCloseDate = "previousCloseDate";
            public const string IsExportNecessary = "isExportNecessary";
        }
    }
}
