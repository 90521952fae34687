/*
 * Describes one labor line inside a LaborAssignment: the operation, the hours, the pay and rate
 * figures, the cost, links to a repair order item and a credit memo, and the labor account
 * charged. Setters normalize some values as they are stored: the description is trimmed and
 * checked, hours are rounded to one decimal place and cost to two. ReadXml consumes elements in
 * the order WriteXml writes them and ends with the nested LaborAccount, which WriteXml requires to
 * be set.
 */
#region

using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class LaborAssignmentItem : XmlVersionConvertableBase
    {
        private LaborAccount _laborAccount;
        private string _partDescription;
        private decimal _assignedHours;
        private decimal? _totalCost;

        /// <summary>
        /// ID and RepairOrderItemID are nullable; the lookups in LaborAssignmentItems never match
        /// an item whose key is null.
        /// </summary>
        public long? ID { get; set; }
        public OperationType OperationType { get; set; }
        public decimal? LaborRateAmount { get; set; }
        public WagePayType WagePayType { get; set; }
        public decimal? FlatRateAmount { get; set; }
        public decimal? CommissionPercent { get; set; }
        public decimal? CompositePayRateAmount { get; set; }
        public long? CreditMemoID { get; set; }
        public long? RepairOrderItemID { get; set; }

        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
            set { _laborAccount = value; }
        }

        public string PartDescription
        {
            get { return _partDescription; }
            set
            {
                // Trimming happens before the check, so surrounding whitespace does not count
                // toward the 0 to 255 bounds and is not stored.
                string partDescriptionTrimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("PartDescription", partDescriptionTrimmed, 0, 255, true);
                _partDescription = partDescriptionTrimmed;
            }
        }

        public decimal AssignedHours
        {
            get { return _assignedHours; }
            set
            {
                // Multiplying by 1.0m gives the decimal a scale of at least one, and it is then
                // rounded to one place away from zero. So 3 becomes 3.0, 2.25 becomes 2.3 and
                // -2.25 becomes -2.3.
                _assignedHours = decimal.Round(
                        value * 1.0m, 1, MidpointRounding.AwayFromZero);
            }
        }

        public decimal? TotalCost
        {
            get { return _totalCost; }
            set
            {
                // Null stays null. Other values get a scale of at least two and are rounded to two
                // places away from zero, so 5 becomes 5.00 and 1.005 becomes 1.01.
                if (value != null)
                {
                    _totalCost = decimal.Round(
                        (decimal) value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _totalCost = null;
                }
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// This method assumes that the appropriate root start tag has been consumed.
        /// It will read nested child items until it reaches the end tag of the root.
        /// </summary>
        /// <param name="xmlReader">An instance opened on an XML stream.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The order of these reads must match WriteXml element for element, because the reader
            // moves through the stream in sequence.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LaborAssignmentItemID);
            RepairOrderItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
            OperationType = XmlUtility.ReadRequiredElementAsEnumName<OperationType>(xmlReader, XmlTag.OperationType);
            LaborRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.LaborRateAmount);
            // PartDescription and AssignedHours go through their setters, so values read from XML
            // are trimmed, checked and rounded exactly like values set in code.
            PartDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartDescription);
            AssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedHours);
            WagePayType = XmlUtility.ReadRequiredElementAsEnumName<WagePayType>(xmlReader, XmlTag.WagePayType);
            FlatRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.FlatRateAmount);
            CommissionPercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CommissionPercent);
            CompositePayRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CompositePayRateAmount);
            // TotalCost also passes through its setter, so a read value is rounded to two places.
            TotalCost = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalCost);
            CreditMemoID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CreditMemoID);

            // A new LaborAccount is always created and read, so the stream must contain its
            // element after creditMemoID.
            LaborAccount = new LaborAccount();
            LaborAccount.ReadFullXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborAssignmentItemID, ID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OperationType, OperationType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborRateAmount, LaborRateAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartDescription, PartDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedHours, AssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WagePayType, WagePayType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FlatRateAmount, FlatRateAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CommissionPercent, CommissionPercent);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompositePayRateAmount, CompositePayRateAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalCost, TotalCost);
            // CreditMemoID is the only element written through the version-aware helper, which
            // receives versionNumber and the constant 3; ReadXml reads it as a plain optional
            // element.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CreditMemoID, versionNumber,
                                                      3, CreditMemoID);

            // The account is required on write, matching the unconditional read in ReadXml.
            Asserter.AssertIsNotNull("LaborAccount", LaborAccount);
            LaborAccount.WriteFullXml(xmlWriter, versionNumber);
        }

        #region XmlTag class

        private static class XmlTag
        {
            public const string Root = "laborAssignmentItem";
            public const string LaborAssignmentItemID = "id";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string LaborRateAmount = "laborRateAmount";
            public const string OperationType = "operationType";
            public const string PartDescription = "partDescription";
            public const string AssignedHours = "assignedHours";
            public const string WagePayType = "wagePayType";
            public const string FlatRateAmount = "FlatRateAmount";
            public const string CommissionPercent = "commissionPercent";
            public const string CompositePayRateAmount = "compositePayRateAmount";
            public const string TotalCost = "totalCost";
            public const string CreditMemoID = "creditMemoID";
        }

        #endregion
    }
}
