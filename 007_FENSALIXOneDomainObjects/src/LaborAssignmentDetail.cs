/*
 * Holds four labor quantities for an assignment (assigned units, paid units, assigned hours and
 * clocked hours) as decimals rounded to one decimal place, and converts them to and from XML.
 * Every value passes through a private setter that does the rounding, whether it comes from a
 * constructor, from Add or from ReadXml, so the stored fields never hold more than one decimal
 * place. Add merges another detail into this one field by field. ReadXml and WriteXml use the same
 * four elements in the same order.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Provides extra labor hours and units detail on an assignment
    /// </summary>
    public sealed class LaborAssignmentDetail : XmlConvertableBase
    {
        private decimal _assignedUnits;
        private decimal _paidUnits;
        private decimal _assignedHours;
        private decimal _clockedHours;

        /// <summary>
        /// Sets the fields directly, skipping the setters, because 0.0M already has one decimal
        /// place.
        /// </summary>
        public LaborAssignmentDetail()
        {
            _assignedUnits = 0.0M;
            _paidUnits = 0.0M;
            _assignedHours = 0.0M;
            _clockedHours = 0.0M;
        }

        /// <summary>
        /// Copies another detail through the four-value constructor, so detail must not be null.
        /// Values that are already rounded come back unchanged from the second rounding.
        /// </summary>
        public LaborAssignmentDetail(LaborAssignmentDetail detail) : this(detail.AssignedUnits,
                                                                        detail.PaidUnits,
                                                                        detail.AssignedHours,
                                                                        detail.ClockedHours)
        {
        }

        public LaborAssignmentDetail(decimal assignedUnits, decimal paidUnits, decimal assignedHours, decimal clockedHours)
        {
            AssignedUnits = assignedUnits;
            PaidUnits = paidUnits;
            AssignedHours = assignedHours;
            ClockedHours = clockedHours;
        }

        public decimal AssignedUnits
        {
            get { return _assignedUnits; }
            // Rounds to one decimal place with midpoints away from zero, so 2.25 becomes 2.3,
            // -2.25 becomes -2.3 and 1.04 becomes 1.0. Multiplying by 1.0M gives the decimal a
            // scale of at least one, so a whole 2 is stored as 2.0.
            private set { _assignedUnits = Math.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); }
        }

        public decimal PaidUnits
        {
            get { return _paidUnits; }
            private set { _paidUnits = Math.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); }
        }

        public decimal AssignedHours
        {
            get { return _assignedHours; }
            private set { _assignedHours = Math.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); }
        }

        public decimal ClockedHours
        {
            get { return _clockedHours; }
            private set { _clockedHours = Math.Round(value * 1.0M, 1, MidpointRounding.AwayFromZero); }
        }
        
        /// <summary>
        /// A null detail is ignored. Each sum goes back through the rounding setter, so adding 0.3
        /// to 1.2 assigned units gives 1.5.
        /// </summary>
        public void Add(LaborAssignmentDetail detail)
        {
            if (detail != null)
            {
                AssignedUnits += detail.AssignedUnits;
                PaidUnits += detail.PaidUnits;
                AssignedHours += detail.AssignedHours;
                ClockedHours += detail.ClockedHours;
            }
        }

        #region Serialization-related
        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        
        /// <summary>
        /// Reads the four required elements in the order WriteXml emits them. The setters round the
        /// values again.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            AssignedUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedUnits);
            PaidUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PaidUnits);
            AssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedHours);
            ClockedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ClockedHours);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedUnits, _assignedUnits);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaidUnits, _paidUnits);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedHours, _assignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockedHours, _clockedHours);
        }

        private static class XmlTag
        {
            public const string Root = "laborAssignmentDetail";
            public const string AssignedUnits = "assignedUnits";
            public const string PaidUnits = "paidUnits";
            public const string AssignedHours = "assignedHours";
            public const string ClockedHours = "clockedHours";
        }
        #endregion
    }
}
