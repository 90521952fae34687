/*
 * Builds the right report column object from XML by matching the reader's current element name
 * against each column class's static root tag. It then lets the new object read its own content.
 */
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public static class ReportViewColumnFactory
    {
        /// <summary>
        /// The reader must be positioned on the column's element, since xmlReader.Name is checked
        /// before anything is read.
        /// </summary>
        public static ReportViewColumnBase Create(XmlReader xmlReader)
        {
            ReportViewColumnBase reportViewColumn;

            if (xmlReader.Name == TextReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new TextReportViewColumn();
            }
            else if (xmlReader.Name == NumberReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new NumberReportViewColumn();
            }
            else if (xmlReader.Name == DateReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new DateReportViewColumn();
            }
            else if (xmlReader.Name == BooleanReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new BooleanReportViewColumn();
            }
            else if (xmlReader.Name == UnboundReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new UnboundReportViewColumn();
            }
            else if (xmlReader.Name == LinkReportViewColumn.XmlRootTag)
            {
                reportViewColumn = new LinkReportViewColumn();
            }
            else
            {
                // A name matching no known column, such as "foo", throws
                // FENSALIXEnumSwitchException carrying that name.
                throw new FENSALIXEnumSwitchException(xmlReader.Name);
            }

            // Reading starts only after the concrete type has been chosen.
            reportViewColumn.ReadFullXml(xmlReader);
            return reportViewColumn;
        }
    }
}
