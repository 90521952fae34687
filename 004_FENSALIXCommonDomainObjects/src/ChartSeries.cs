/*
 * Holds one chart series, made up of an enum type and an ordered list of ChartPoint values, and
 * converts it to and from XML. ReadXml takes the type and then the points from a wrapped
 * collection element. WriteXml emits them in that same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Populates a series associated with a chart
    /// </summary>
    public sealed class ChartSeries : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "chartSeries";
            public const string Type = "type";
            public const string Points = "points";
        }

        /// <summary>
        /// The type of the series
        /// </summary>
        public ChartSeriesType Type { get; set; }

        /// <summary>
        /// The points in the series
        /// </summary>
        public List<ChartPoint> Points = new List<ChartPoint>();

        #region " XML reading and writing "

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The type is read by enum name, so renaming a ChartSeriesType member would stop
            // payloads that use the old name from parsing.
            Type = xmlReader.ReadRequiredElementAsEnumName<ChartSeriesType>(XmlTag.Type);
            CollectionXmlConverter.ReadFullXml(xmlReader, Points, XmlTag.Points);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Type, Type);
            // Points are written inside a "points" wrapper element, which the reader expects to
            // find right after the type.
            CollectionXmlConverter.WriteFullXml(xmlWriter, Points, XmlTag.Points);
        }

        #endregion
    }
}
