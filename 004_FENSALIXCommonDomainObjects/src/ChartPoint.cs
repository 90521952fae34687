using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Populates a chart
    /// </summary>
    public sealed class ChartPoint : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "chartPoint";
            public const string Value = "value";
            public const string Label = "label";
        }

        /// <summary>
        /// The value of the point
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// The label of the point
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Returns the value, or 0 if the actual value is negative
        /// </summary>
        public decimal NonNegativeValue
        {
            get
            {
                // Clamps for display only. For example, -12.5 gives 0 and 7 gives 7. The stored
                // Value keeps its sign and is what gets serialized.
                return Value < 0 ? 0 : Value;
            }
        }

        #region " XML reading and writing "

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The label is required, so a point with a null label cannot be written and read back
            // intact.
            Value = xmlReader.ReadRequiredElementAsDecimal(XmlTag.Value);
            Label = xmlReader.ReadRequiredElement(XmlTag.Label);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Value, Value);
            xmlWriter.WriteRequiredElement(XmlTag.Label, Label);
        }

        #endregion
    }
}
