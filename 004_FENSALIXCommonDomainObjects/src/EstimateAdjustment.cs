using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The estimate's adjustment information.
    /// </summary>
    public sealed class EstimateAdjustment : XmlConvertableBase
    {
        #region Public Static Properties
        /// <summary>
        /// Gets the root XML tag for this type.
        /// </summary>
        public static string RootXmlTag
        {
            get { return XmlTag.Root; }
        }

        #endregion //Public Static Properties

        #region Public Properties

        private decimal _bottomlineSalesAdjustmentAmount;
        /// <summary>
        /// Gets or sets the amount of sales adjustment at the bottom line estimate level.
        /// </summary>
        public decimal BottomlineSalesAdjustmentAmount
        {
            get
            {
                return _bottomlineSalesAdjustmentAmount;
            }
            set
            {
                // Unlike the credit memo amounts, these adjustment amounts are stored without
                // rounding, so all decimal places survive a round trip.
                _bottomlineSalesAdjustmentAmount = value;
            }
        }

        private decimal _bottomlineTaxAdjustmentAmount;
        /// <summary>
        /// Gets or sets the amount of tax adjustment at the bottom line estimate level.
        /// </summary>
        public decimal BottomlineTaxAdjustmentAmount
        {
            get
            {
                return _bottomlineTaxAdjustmentAmount;
            }
            set
            {
                _bottomlineTaxAdjustmentAmount = value;
            }
        }

        #endregion  //Public Properties

        #region XmlSerialization

        /// <summary>
        /// The root Xml tag of this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the entire state of the object from Xml using the XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The read order must match the write order, sales before tax.
            BottomlineSalesAdjustmentAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BottomlineSalesAdjustmentAmount);
            BottomlineTaxAdjustmentAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.BottomlineTaxAdjustmentAmount);
        }

        /// <summary>
        /// Writes the entire state of the object to Xml using the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.BottomlineSalesAdjustmentAmount, BottomlineSalesAdjustmentAmount);
            xmlWriter.WriteRequiredElement(XmlTag.BottomlineTaxAdjustmentAmount, BottomlineTaxAdjustmentAmount);
        }

        private sealed class XmlTag
        {
            public const string Root = "estimateAdjustment";
            /// <summary>
            /// The XML tag names drop the "Bottomline" prefix used by the property names. Renaming
            /// a property must not change these tag strings, or existing XML will stop matching.
            /// </summary>
            public const string BottomlineSalesAdjustmentAmount = "salesAdjustmentAmount";
            public const string BottomlineTaxAdjustmentAmount = "taxAdjustmentAmount";
        }

        #endregion //XmlSerialization
    }
}
