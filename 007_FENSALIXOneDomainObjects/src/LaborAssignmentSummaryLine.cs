/*
 * Pairs a labor account and a detail with a unit count for one summary line. It converts the line
 * to and from versioned XML in the order account, lineUnits, detail.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class LaborAssignmentSummaryLine : XmlVersionConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "laborAssignmentSummaryLine";
            public const string LineUnits = "lineUnits";
        }
        #endregion

        #region Fields

        private LaborAccount _laborAccount;
        /// <summary>
        /// When set through the constructor, this value passes through the LineUnits setter and is
        /// held to one decimal place.
        /// </summary>
        private decimal _lineUnits;
        private LaborAssignmentDetail _detail;
        #endregion

        #region Constructor

        public LaborAssignmentSummaryLine()
        {
        }

        public LaborAssignmentSummaryLine(LaborAccount laborAccount, decimal lineUnits, LaborAssignmentDetail detail)
        {
            _laborAccount = laborAccount;
            LineUnits = lineUnits;
            _detail = detail;
        }
        #endregion

        #region Properties
        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
        }

        public decimal LineUnits
        {
            get { return _lineUnits; }
            // Private, so only the constructor uses it. The 1.0M factor forces at least one
            // decimal digit and rounding goes away from zero, so 4 becomes 4.0 and 1.25 becomes
            // 1.3.
            private set { _lineUnits = decimal.Round(value * 1.0M, 1, System.MidpointRounding.AwayFromZero); }
        }

        public LaborAssignmentDetail Detail
        {
            get { return _detail; }
        }
        #endregion

        #region Overrides
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Creates new account and detail objects on each call. Only the account gets
        /// versionNumber.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _laborAccount = new LaborAccount();
            _laborAccount.ReadXml(xmlReader, versionNumber);

            _lineUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LineUnits);

            _detail = new LaborAssignmentDetail();
            _detail.ReadXml(xmlReader);
        }

        /// <summary>
        /// The account and detail are used directly with no null check, so both must be set before
        /// writing. An instance from the parameterless constructor has neither.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            _laborAccount.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LineUnits, _lineUnits);

            _detail.WriteXml(xmlWriter);
        }
        #endregion
    }
}
